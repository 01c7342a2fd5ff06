-- destinations and prices of each delivery method (RAD.TDelivery; the methods are TCatg rows of type 200, matched by name)
CREATE TABLE IF NOT EXISTS TDelivery (
  DeliveryId INT AUTO_INCREMENT PRIMARY KEY, ShopID INT NOT NULL, Lang INT NOT NULL, DeliveryName NVARCHAR(300), DeliveryPrice BIGINT DEFAULT 0,
  DeliveryAddress NVARCHAR(500), Description NVARCHAR(1000)
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TDelivery(OperationType INT, Lang INT, ShopID INT, DeliveryId INT, DeliveryName NVARCHAR(300),
  DeliveryPrice BIGINT, DeliveryAddress NVARCHAR(500), Description NVARCHAR(1000))
BEGIN
  IF OperationType = 1 THEN
    INSERT INTO TDelivery (ShopID, Lang, DeliveryName, DeliveryPrice, DeliveryAddress, Description)
      VALUES (ShopID, Lang, DeliveryName, DeliveryPrice, DeliveryAddress, Description);
  ELSEIF OperationType = 2 THEN
    DELETE d FROM TDelivery d WHERE d.DeliveryId = DeliveryId;
  ELSEIF OperationType = 3 THEN
    SELECT d.* FROM TDelivery d WHERE d.DeliveryId = DeliveryId;
  ELSEIF OperationType = 5 THEN
    SELECT d.* FROM TDelivery d WHERE d.Lang = Lang AND d.ShopID = ShopID ORDER BY d.DeliveryId DESC;
  ELSEIF OperationType = 6 THEN
    UPDATE TDelivery d SET d.DeliveryName = DeliveryName, d.DeliveryPrice = DeliveryPrice, d.DeliveryAddress = DeliveryAddress,
      d.Description = Description WHERE d.DeliveryId = DeliveryId;
  ELSEIF OperationType = 7 THEN
    SELECT d.* FROM TDelivery d WHERE d.DeliveryName = DeliveryName AND d.Lang = Lang AND d.ShopID = ShopID ORDER BY d.DeliveryId;
  END IF;
END;;
DELIMITER ;
