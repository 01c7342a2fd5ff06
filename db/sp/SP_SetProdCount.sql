-- an approved order lowers the stock of its products (RAD.Card.Update_ProdCountAfterOK)
DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_SetProdCount(AccountID NVARCHAR(50), OrderGID NVARCHAR(50), ShopID INT)
BEGIN
  UPDATE TProduct p JOIN TCard c ON c.ProductID = p.ProductID
    SET p.CurrentCount = p.CurrentCount - c.Qty
  WHERE c.OrderGID = OrderGID AND c.AccountID = AccountID AND c.ShopID = ShopID;
END;;
DELIMITER ;
