-- the payment gateway's merchant id per gateway code (RAD.Merchants); the rows are in db/seed.sql
CREATE TABLE IF NOT EXISTS TMerchants (
  Id INT AUTO_INCREMENT PRIMARY KEY, ShopID INT NOT NULL, Code NVARCHAR(50), MID NVARCHAR(100)
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TMerchants(OperationType INT, Code NVARCHAR(50), MID NVARCHAR(100), ShopID INT)
BEGIN
  IF OperationType = 6 THEN
    SELECT m.* FROM TMerchants m WHERE m.Code = Code AND m.ShopID = ShopID;
  ELSEIF OperationType = 7 THEN
    UPDATE TMerchants m SET m.MID = MID WHERE m.Code = Code AND m.ShopID = ShopID;
  END IF;
END;;
DELIMITER ;
