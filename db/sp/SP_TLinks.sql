-- text links (RAD.TLinks)
CREATE TABLE IF NOT EXISTS TLinks (
  Id INT AUTO_INCREMENT PRIMARY KEY, ShopID INT NOT NULL, Lang INT NOT NULL, SmallPic NVARCHAR(500), CoName NVARCHAR(200),
  ToolTip NVARCHAR(500), URL NVARCHAR(1000), VisitCount INT DEFAULT 0, AdDate DATETIME, PDate NVARCHAR(20), ExpDate DATETIME,
  ShowPlace INT DEFAULT 0, Status INT DEFAULT 1, Target NVARCHAR(20), Priority INT DEFAULT 1
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TLinks(
  OperationType INT, Lang INT, ShopID INT, Id INT, SmallPic NVARCHAR(500), CoName NVARCHAR(200), ToolTip NVARCHAR(500),
  URL NVARCHAR(1000), VisitCount INT, AdDate DATETIME, PDate NVARCHAR(20), ExpDate DATETIME, ShowPlace INT, Status INT,
  Target NVARCHAR(20), Priority INT)
BEGIN
  IF OperationType = 1 THEN
    IF Id > 0 THEN
      UPDATE TLinks a SET a.SmallPic = SmallPic, a.CoName = CoName, a.ToolTip = ToolTip, a.URL = URL, a.PDate = PDate,
        a.ExpDate = ExpDate, a.ShowPlace = ShowPlace, a.Status = Status, a.Target = Target, a.Priority = Priority
      WHERE a.Id = Id AND a.ShopID = ShopID;
    ELSE
      INSERT INTO TLinks (ShopID, Lang, SmallPic, CoName, ToolTip, URL, VisitCount, AdDate, PDate, ExpDate, ShowPlace, Status, Target, Priority)
      VALUES (ShopID, Lang, SmallPic, CoName, ToolTip, URL, VisitCount, AdDate, PDate, ExpDate, ShowPlace, Status, Target, Priority);
    END IF;
  ELSEIF OperationType = 2 THEN
    DELETE a FROM TLinks a WHERE a.Id = Id AND a.ShopID = ShopID;
  ELSEIF OperationType = 3 THEN
    SELECT a.* FROM TLinks a WHERE a.Id = Id AND a.Lang = Lang AND a.ShopID = ShopID;
  ELSEIF OperationType = 6 THEN
    SELECT a.* FROM TLinks a WHERE a.Lang = Lang AND a.ShopID = ShopID ORDER BY a.Priority DESC, a.Id DESC;
  ELSEIF OperationType = 7 THEN
    UPDATE TLinks a SET a.Priority = Priority WHERE a.Id = Id AND a.ShopID = ShopID;
  END IF;
END;;
DELIMITER ;
