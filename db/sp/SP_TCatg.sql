-- categories of every kind, by Type: 101 news, 103 user groups, 104 gallery, 107 articles, 111 projects, 200 delivery methods, 201 tax rates (RAD.TCatg)
CREATE TABLE IF NOT EXISTS TCatg (
  Id INT AUTO_INCREMENT PRIMARY KEY, ShopID INT NOT NULL, Lang INT NOT NULL, Type INT NOT NULL, CategoryName NVARCHAR(300),
  Status INT DEFAULT 0, Priority INT DEFAULT 1
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TCatg(
  OperationType INT, Lang INT, Type INT, ShopID INT, Id INT, CategoryName NVARCHAR(300), Status INT, Priority INT,
  CatId NVARCHAR(50), DeliveryName NVARCHAR(300))
BEGIN
  IF OperationType = 1 THEN
    INSERT INTO TCatg (ShopID, Lang, Type, CategoryName, Status, Priority) VALUES (ShopID, Lang, Type, CategoryName, Status, Priority);
  ELSEIF OperationType = 2 THEN
    DELETE c FROM TCatg c WHERE c.Id = Id;
  ELSEIF OperationType = 3 THEN
    SELECT c.* FROM TCatg c WHERE c.Id = Id;
  ELSEIF OperationType = 5 THEN
    SELECT c.* FROM TCatg c WHERE c.Lang = Lang AND c.Type = Type AND c.ShopID = ShopID ORDER BY c.Priority, c.Id DESC;
  ELSEIF OperationType = 6 THEN
    UPDATE TCatg c SET c.CategoryName = CategoryName, c.Status = Status WHERE c.Id = Id;
  ELSEIF OperationType = 7 THEN
    DELETE c FROM TCatg c WHERE c.Id = CatId AND c.ShopID = ShopID;
  ELSEIF OperationType = 8 THEN
    SELECT c.* FROM TCatg c WHERE c.Lang = Lang AND c.Type = Type AND c.Status = Status AND c.ShopID = ShopID ORDER BY c.Priority, c.Id DESC;
  ELSEIF OperationType = 9 THEN
    UPDATE TCatg c SET c.CategoryName = CategoryName, c.Priority = Priority WHERE c.Id = Id;
  ELSEIF OperationType = 10 THEN
    UPDATE TCatg c SET c.CategoryName = CategoryName, c.Status = Status, c.Priority = Priority WHERE c.Id = Id;
  END IF;
END;;
DELIMITER ;
