-- CMS pages: the page of a menu item, or a fixed page by name (RAD.TPage)
CREATE TABLE IF NOT EXISTS TPage (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  ShopID INT NOT NULL, Lang INT NOT NULL, MenuID INT DEFAULT 0, Status INT DEFAULT 1,
  Title NVARCHAR(500), PName NVARCHAR(200), Body LONGTEXT, Description NVARCHAR(1000), Keyword NVARCHAR(1000),
  Permission NVARCHAR(1000), Priority INT DEFAULT 100
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TPage(
  OperationType INT, Lang INT, ShopID INT, MenuID INT, Status INT, Title NVARCHAR(500), PName NVARCHAR(200),
  Body LONGTEXT, Description NVARCHAR(1000), Keyword NVARCHAR(1000), Permission NVARCHAR(1000), Priority INT, Id INT)
BEGIN
  IF OperationType = 1 THEN
    IF Id > 0 THEN
      UPDATE TPage p SET p.MenuID = MenuID, p.Status = Status, p.Title = Title, p.PName = PName, p.Body = Body,
        p.Description = Description, p.Keyword = Keyword, p.Permission = Permission, p.Priority = Priority
      WHERE p.Id = Id AND p.ShopID = ShopID;
    ELSE
      INSERT INTO TPage (ShopID, Lang, MenuID, Status, Title, PName, Body, Description, Keyword, Permission, Priority)
      VALUES (ShopID, Lang, MenuID, Status, Title, PName, Body, Description, Keyword, Permission, Priority);
    END IF;
  ELSEIF OperationType = 2 THEN
    DELETE p FROM TPage p WHERE p.MenuID = MenuID AND p.Lang = Lang AND p.ShopID = ShopID;
  ELSEIF OperationType = 3 THEN
    SELECT p.* FROM TPage p WHERE p.MenuID = MenuID AND p.Lang = Lang AND p.ShopID = ShopID ORDER BY p.Id;
  ELSEIF OperationType = 4 THEN
    SELECT p.* FROM TPage p WHERE p.PName = PName AND p.Lang = Lang AND p.ShopID = ShopID ORDER BY p.Id;
  END IF;
END;;
DELIMITER ;
