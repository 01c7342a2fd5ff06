-- basket rows and orders (RAD.Card). Status 0 basket, 1 ordered (waiting), 2 approved; OrderGID = the CardID of the basket's first row
CREATE TABLE IF NOT EXISTS TCard (
  CardID INT AUTO_INCREMENT PRIMARY KEY,
  ShopID INT NOT NULL, Lang INT, AccountID NVARCHAR(50), OrderGID NVARCHAR(50), ProductID BIGINT, ProductName NVARCHAR(300),
  SmallPic NVARCHAR(300), PPrice BIGINT, PTax INT DEFAULT 0, Qty INT, Status INT DEFAULT 0, PaymentType INT DEFAULT 0,
  IsRead INT DEFAULT 0, CardDate DATE, PCardDate NVARCHAR(20)
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TCard(
  OperationType INT, CardID INT, ShopID INT, Lang INT, AccountID NVARCHAR(50), OrderGID NVARCHAR(50), ProductID BIGINT,
  ProductName NVARCHAR(300), SmallPic NVARCHAR(300), PPrice BIGINT, PTax INT, Qty INT, Status INT, PaymentType INT, IsRead INT,
  CardDate DATETIME, PCardDate NVARCHAR(20), `condition` TEXT)
BEGIN
  DECLARE gid NVARCHAR(50);
  IF OperationType = 1 THEN
    IF CardID > 0 THEN
      UPDATE TCard c SET c.Qty = Qty, c.PPrice = PPrice, c.PTax = PTax WHERE c.CardID = CardID;
    ELSEIF EXISTS (SELECT 1 FROM TCard c WHERE c.AccountID = AccountID AND c.ProductID = ProductID AND c.Status = 0 AND c.ShopID = ShopID) THEN
      UPDATE TCard c SET c.Qty = c.Qty + Qty WHERE c.AccountID = AccountID AND c.ProductID = ProductID AND c.Status = 0 AND c.ShopID = ShopID;
    ELSE
      SELECT MAX(c.OrderGID) INTO gid FROM TCard c WHERE c.AccountID = AccountID AND c.Status = 0 AND c.Lang = Lang AND c.ShopID = ShopID;
      INSERT INTO TCard (ShopID, Lang, AccountID, OrderGID, ProductID, ProductName, SmallPic, PPrice, PTax, Qty, Status, PaymentType, IsRead, CardDate, PCardDate)
      VALUES (ShopID, Lang, AccountID, gid, ProductID, ProductName, SmallPic, PPrice, PTax, Qty, Status, PaymentType, IsRead, CardDate, PCardDate);
      UPDATE TCard c SET c.OrderGID = c.CardID WHERE c.CardID = LAST_INSERT_ID() AND c.OrderGID IS NULL;
    END IF;
  ELSEIF OperationType = 2 THEN
    DELETE c FROM TCard c WHERE c.CardID = CardID AND c.ShopID = ShopID;
  ELSEIF OperationType = 23 THEN
    SELECT c.* FROM TCard c WHERE c.AccountID = AccountID AND c.Status = 0 AND c.Lang = Lang AND c.ShopID = ShopID ORDER BY c.CardID;
  ELSEIF OperationType = 33 THEN
    SELECT c.* FROM TCard c WHERE c.OrderGID = OrderGID AND c.ShopID = ShopID ORDER BY c.CardID;
  ELSEIF OperationType = 24 THEN
    SELECT MAX(c.OrderGID) INTO gid FROM TCard c WHERE c.AccountID = AccountID AND c.Status = 0 AND c.ShopID = ShopID;
    UPDATE TCard c SET c.AccountID = AccountID, c.OrderGID = COALESCE(gid, c.OrderGID)
      WHERE c.AccountID = `condition` AND c.Status = 0 AND c.ShopID = ShopID;
  ELSEIF OperationType = 25 THEN
    UPDATE TCard c SET c.Qty = Qty WHERE c.CardID = CardID AND c.ShopID = ShopID;
  ELSEIF OperationType = 26 THEN
    UPDATE TCard c SET c.Status = 1, c.PaymentType = PaymentType, c.OrderGID = OrderGID, c.IsRead = 0
      WHERE c.AccountID = AccountID AND c.Status = 0 AND c.Lang = Lang AND c.ShopID = ShopID;
  ELSEIF OperationType = 15 THEN
    UPDATE TCard c SET c.Status = 2 WHERE c.OrderGID = OrderGID AND c.AccountID = AccountID AND c.ShopID = ShopID;
    UPDATE TFishPaid f SET f.Status = 1 WHERE f.OrderGID = OrderGID AND f.AccountID = AccountID AND f.ShopID = ShopID;
  ELSEIF OperationType = 29 THEN
    SELECT COALESCE(SUM(c.Qty * c.PPrice + FLOOR(c.Qty * c.PPrice * c.PTax / 100)), 0) AS TotalPrice FROM TCard c WHERE c.OrderGID = OrderGID;
  ELSEIF OperationType = 32 THEN
    SELECT COALESCE(SUM(c.Qty), 0) AS TotalQty FROM TCard c WHERE c.OrderGID = OrderGID;
  ELSEIF OperationType IN (30, 36) THEN
    -- the caller's condition is SQL over the TCard columns, run as written
    SET @sql = CONCAT(IF(OperationType = 30,
        'SELECT OrderGID, MAX(AccountID) AS AccountID, MIN(IsRead) AS IsRead, MIN(PCardDate) AS PCardDate, MIN(CardDate) AS CardDate, MAX(PaymentType) AS PaymentType, COUNT(*) AS Items FROM TCard',
        'SELECT COALESCE(SUM(Qty * PPrice + FLOOR(Qty * PPrice * PTax / 100)), 0) AS TotalPrice FROM TCard'),
      ' WHERE Status = ', Status, ' AND ShopID = ', ShopID, ' AND (', `condition`, ')',
      IF(OperationType = 30, ' GROUP BY OrderGID ORDER BY MAX(CardID) DESC', ''));
    PREPARE stmt FROM @sql;
    EXECUTE stmt;
    DEALLOCATE PREPARE stmt;
  ELSEIF OperationType = 34 THEN
    UPDATE TCard c SET c.IsRead = 1 WHERE c.OrderGID = OrderGID AND c.ShopID = ShopID;
  ELSEIF OperationType = 35 THEN
    DELETE c FROM TCard c WHERE c.OrderGID = OrderGID AND c.ShopID = ShopID;
    DELETE r FROM TRecInfo r WHERE r.OrderGID = OrderGID AND r.ShopID = ShopID;
    DELETE f FROM TFishPaid f WHERE f.OrderGID = OrderGID AND f.ShopID = ShopID;
    DELETE m FROM TComments m WHERE m.OrderGID = OrderGID;
  END IF;
END;;
DELIMITER ;
