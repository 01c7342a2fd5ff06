-- the site menu tree (RAD.TMenu); a root item has ParentID NULL (the admin form sends -100)
CREATE TABLE IF NOT EXISTS TMenu (
  MenuID INT AUTO_INCREMENT PRIMARY KEY,
  ShopID INT NOT NULL, Lang INT NOT NULL, Type INT DEFAULT 100, Text NVARCHAR(300), Description NVARCHAR(1000),
  ParentID INT NULL, Priority INT DEFAULT 1, Status INT DEFAULT 1, Url NVARCHAR(500), Target NVARCHAR(50),
  Permission NVARCHAR(1000), ShowHeader INT DEFAULT 0, ShowFooter INT DEFAULT 0, SmallPic NVARCHAR(300) DEFAULT 'nopic.png',
  ShowInCatg INT DEFAULT 0
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TMenu(
  OperationType INT, Lang INT, ShopID INT, MenuID INT, Type INT, Text NVARCHAR(300), Description NVARCHAR(1000),
  ParentID INT, Priority INT, Status INT, Url NVARCHAR(500), Target NVARCHAR(50), Permission NVARCHAR(1000),
  ShowHeader INT, ShowFooter INT, SmallPic NVARCHAR(300), ShowInCatg INT, mType1 INT, mType2 INT, mType3 INT, mType4 INT)
BEGIN
  IF OperationType = 1 THEN
    IF MenuID > 0 THEN
      UPDATE TMenu m SET m.Type = Type, m.Text = Text, m.Description = Description,
        m.ParentID = IF(ParentID > 0, ParentID, NULL), m.Priority = Priority, m.Status = Status, m.Url = Url, m.Target = Target,
        m.Permission = Permission, m.ShowHeader = ShowHeader, m.ShowFooter = ShowFooter, m.SmallPic = SmallPic, m.ShowInCatg = ShowInCatg
      WHERE m.MenuID = MenuID AND m.ShopID = ShopID;
    ELSE
      INSERT INTO TMenu (ShopID, Lang, Type, Text, Description, ParentID, Priority, Status, Url, Target, Permission,
        ShowHeader, ShowFooter, SmallPic, ShowInCatg)
      VALUES (ShopID, Lang, Type, Text, Description, IF(ParentID > 0, ParentID, NULL), Priority, Status, Url, Target, Permission,
        ShowHeader, ShowFooter, IFNULL(NULLIF(SmallPic, ''), 'nopic.png'), ShowInCatg);
    END IF;
  ELSEIF OperationType = 2 THEN
    DELETE m FROM TMenu m WHERE m.MenuID = MenuID AND m.ShopID = ShopID;
  ELSEIF OperationType = 3 THEN
    SELECT m.* FROM TMenu m WHERE m.MenuID = MenuID AND m.ShopID = ShopID;
  ELSEIF OperationType = 6 THEN
    SELECT m.* FROM TMenu m WHERE m.Lang = Lang AND m.ShopID = ShopID ORDER BY m.Priority, m.MenuID;
  ELSEIF OperationType = 7 THEN
    SELECT m.Type FROM TMenu m WHERE m.MenuID = MenuID AND m.ShopID = ShopID;
  ELSEIF OperationType = 9 THEN
    SELECT m.* FROM TMenu m WHERE m.ParentID = ParentID AND m.Lang = Lang AND m.ShopID = ShopID AND m.Status = 1
      AND INSTR(m.Permission, Permission) > 0 ORDER BY m.Priority, m.MenuID;
  ELSEIF OperationType = 10 THEN
    SELECT m.* FROM TMenu m WHERE m.Lang = Lang AND m.ShopID = ShopID AND m.Status = 1 AND m.ShowInCatg = 1
      ORDER BY m.Priority, m.MenuID;
  ELSEIF OperationType = 11 THEN
    SELECT m.* FROM TMenu m WHERE m.Type = Type AND m.Lang = Lang AND m.ShopID = ShopID AND m.Status = 1
      ORDER BY m.Priority, m.MenuID;
  ELSEIF OperationType IN (12, 15, 16) THEN
    -- active items the role may see (12) or all active items (15, 16) whose parents are in the same set, so the tree closes
    CREATE OR REPLACE TEMPORARY TABLE TMenuTree AS
      WITH RECURSIVE t AS (
        SELECT m.* FROM TMenu m WHERE m.ParentID IS NULL AND m.Lang = Lang AND m.ShopID = ShopID AND m.Status = 1
          AND (OperationType <> 12 OR INSTR(m.Permission, Permission) > 0)
        UNION ALL
        SELECT c.* FROM TMenu c JOIN t ON c.ParentID = t.MenuID WHERE c.Status = 1
          AND (OperationType <> 12 OR INSTR(c.Permission, Permission) > 0))
      SELECT * FROM t;
    IF OperationType = 15 THEN
      SELECT t.* FROM TMenuTree t WHERE t.ShowHeader = 1 ORDER BY t.Priority, t.MenuID;
    ELSE
      SELECT t.* FROM TMenuTree t ORDER BY t.Priority, t.MenuID;
    END IF;
    IF OperationType = 12 THEN
      SELECT t.* FROM TMenuTree t WHERE t.ShowHeader = 1 OR t.ShowFooter = 1 ORDER BY t.Priority, t.MenuID;
      SELECT t.* FROM TMenuTree t ORDER BY t.Priority, t.MenuID;
    END IF;
    DROP TEMPORARY TABLE TMenuTree;
  ELSEIF OperationType = 18 THEN
    UPDATE TMenu m SET m.Status = Status WHERE m.MenuID = MenuID AND m.ShopID = ShopID;
  ELSEIF OperationType = 19 THEN
    SELECT m.* FROM TMenu m WHERE m.ParentID = ParentID AND m.Lang = Lang AND m.ShopID = ShopID ORDER BY m.Priority, m.MenuID;
  ELSEIF OperationType = 20 THEN
    SELECT m.* FROM TMenu m WHERE m.ParentID IS NULL AND m.Lang = Lang AND m.ShopID = ShopID ORDER BY m.Priority, m.MenuID;
  ELSEIF OperationType = 21 THEN
    SELECT m.* FROM TMenu m WHERE m.ParentID IS NULL AND m.Lang = Lang AND m.ShopID = ShopID
      AND m.Type IN (mType1, mType2, mType3, mType4) ORDER BY m.Priority, m.MenuID;
  END IF;
END;;
DELIMITER ;
