-- an order's recipient and delivery (RAD.TRecInfo); RecInfo = "delivery type;destination"
CREATE TABLE IF NOT EXISTS TRecInfo (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  ShopID INT NOT NULL, Lang INT, OrderGID NVARCHAR(50), RecInfo NVARCHAR(500), eMail NVARCHAR(200), Tel NVARCHAR(50),
  Address TEXT, Name NVARCHAR(200), Price BIGINT DEFAULT 0
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TRecInfo(
  OperationType INT, Id INT, ShopID INT, Lang INT, OrderGID NVARCHAR(50), RecInfo NVARCHAR(500), eMail NVARCHAR(200),
  Tel NVARCHAR(50), Address TEXT, Name NVARCHAR(200), Price BIGINT)
BEGIN
  IF OperationType = 1 THEN
    -- one recipient per order: a new one replaces the one given before
    DELETE r FROM TRecInfo r WHERE r.OrderGID = OrderGID AND r.ShopID = ShopID AND (Id IS NULL OR r.Id <> Id);
    IF Id IS NOT NULL AND EXISTS (SELECT 1 FROM TRecInfo r WHERE r.Id = Id) THEN
      UPDATE TRecInfo r SET r.Lang = Lang, r.RecInfo = RecInfo, r.eMail = eMail, r.Tel = Tel, r.Address = Address, r.Name = Name, r.Price = Price
      WHERE r.Id = Id;
    ELSE
      INSERT INTO TRecInfo (ShopID, Lang, OrderGID, RecInfo, eMail, Tel, Address, Name, Price)
      VALUES (ShopID, Lang, OrderGID, RecInfo, eMail, Tel, Address, Name, Price);
    END IF;
  ELSEIF OperationType = 2 THEN
    DELETE r FROM TRecInfo r WHERE r.Id = Id;
  ELSEIF OperationType = 3 THEN
    SELECT r.* FROM TRecInfo r WHERE r.Id = Id;
  ELSEIF OperationType = 7 THEN
    -- read only: opening an order shows its recipient and keeps it
    SELECT r.* FROM TRecInfo r WHERE r.OrderGID = OrderGID AND r.ShopID = ShopID ORDER BY r.Id DESC;
  END IF;
END;;
DELIMITER ;
