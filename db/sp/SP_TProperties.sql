-- properties of a product group (or fields of a form page), their option values, and each product's values (RAD.TProperties)
CREATE TABLE IF NOT EXISTS TProperties (
  ID INT AUTO_INCREMENT PRIMARY KEY, ShopID INT NOT NULL, Lang INT NOT NULL, GroupID INT NOT NULL, GroupName NVARCHAR(200),
  Special NVARCHAR(200), Type INT DEFAULT 1, Priority INT DEFAULT 1, Validator BOOLEAN DEFAULT 0,
  SpecialTooltip NVARCHAR(200), SpecialDetailLink NVARCHAR(200)
);
CREATE TABLE IF NOT EXISTS TPropertyValues (ID INT AUTO_INCREMENT PRIMARY KEY, PropertyID INT NOT NULL, Value NVARCHAR(500));
CREATE TABLE IF NOT EXISTS TProductProperty (
  ID INT AUTO_INCREMENT PRIMARY KEY, PropertyID INT NOT NULL, ProductID BIGINT NOT NULL, Value TEXT, ValueID INT DEFAULT 0,
  UNIQUE KEY (PropertyID, ProductID)
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TProperties(
  OperationType INT, ShopID INT, ID INT, GroupID INT, Lang INT, Value TEXT, ProductID BIGINT, ValueID INT,
  Special NVARCHAR(200), GroupName NVARCHAR(200), Type INT, SpecialTooltip NVARCHAR(200), SpecialDetailLink NVARCHAR(200), Validator BOOLEAN)
BEGIN
  IF OperationType = 1 THEN
    INSERT INTO TProperties (ShopID, Lang, GroupID, GroupName, Special, Type, SpecialTooltip, SpecialDetailLink, Validator)
      VALUES (ShopID, Lang, GroupID, GroupName, Special, Type, SpecialTooltip, SpecialDetailLink, COALESCE(Validator, 0));
    SELECT LAST_INSERT_ID() AS ID;
  ELSEIF OperationType = 4 THEN
    UPDATE TProperties p SET p.Special = Special, p.Type = Type, p.Validator = Validator, p.SpecialTooltip = SpecialTooltip,
      p.SpecialDetailLink = SpecialDetailLink WHERE p.ID = ID;
    SELECT ID;
  ELSEIF OperationType = 2 THEN
    DELETE p FROM TProperties p WHERE p.ID = ID;
  ELSEIF OperationType = 3 THEN
    SELECT p.* FROM TProperties p WHERE p.ID = ID;
  ELSEIF OperationType IN (5, 6) THEN
    SELECT p.ID, p.Special, p.Type, p.Priority, p.Validator, p.GroupID, p.GroupName FROM TProperties p
      WHERE p.GroupID = GroupID AND p.Lang = Lang AND p.ShopID = ShopID ORDER BY p.Priority, p.ID;
  ELSEIF OperationType = 7 THEN
    SELECT p.ID, p.Special FROM TProperties p WHERE p.GroupID = GroupID AND p.ShopID = ShopID ORDER BY p.Priority, p.ID;
  ELSEIF OperationType = 8 THEN
    SELECT v.ID, v.Value FROM TPropertyValues v WHERE v.PropertyID = ID ORDER BY v.ID;
  ELSEIF OperationType = 9 THEN
    INSERT INTO TPropertyValues (PropertyID, Value) VALUES (ID, Value);
  ELSEIF OperationType = 10 THEN
    UPDATE TPropertyValues v SET v.Value = Value WHERE v.ID = ValueID;
  ELSEIF OperationType = 11 THEN
    DELETE v FROM TPropertyValues v WHERE v.PropertyID = ID;
  ELSEIF OperationType = 12 THEN
    DELETE v FROM TPropertyValues v WHERE v.ID = ValueID;
  ELSEIF OperationType = 13 THEN
    INSERT INTO TProductProperty (PropertyID, ProductID, Value, ValueID) VALUES (ID, ProductID, Value, ValueID)
      ON DUPLICATE KEY UPDATE Value = VALUES(Value), ValueID = VALUES(ValueID);
  ELSEIF OperationType = 14 THEN
    SELECT pp.Value FROM TProductProperty pp WHERE pp.PropertyID = ID AND pp.ProductID = ProductID;
  ELSEIF OperationType = 15 THEN
    SELECT pp.ValueID FROM TProductProperty pp WHERE pp.PropertyID = ID AND pp.ProductID = ProductID;
  END IF;
END;;
DELIMITER ;
