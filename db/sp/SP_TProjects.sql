-- projects (RAD.TProjects); Category holds the id of a TCatg type-111 row
CREATE TABLE IF NOT EXISTS TProjects (
  NewsID INT AUTO_INCREMENT PRIMARY KEY, ShopID INT NOT NULL, Lang INT NOT NULL, VisitCount INT DEFAULT 0, NewsDate DATETIME,
  SmallDesc NVARCHAR(2000), AttachFile NVARCHAR(500), Status INT DEFAULT 1, Category NVARCHAR(50), ShowPlace INT DEFAULT 0,
  Title NVARCHAR(500), PDate NVARCHAR(20), Source NVARCHAR(500), SmallPic NVARCHAR(500), Comment LONGTEXT, Priority INT DEFAULT 1, EndDate DATETIME
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TProjects(
  OperationType INT, Lang INT, ShopID INT, NewsID INT, VisitCount INT, NewsDate DATETIME, SmallDesc NVARCHAR(2000),
  AttachFile NVARCHAR(500), Status INT, Category NVARCHAR(50), ShowPlace INT, Title NVARCHAR(500), PDate NVARCHAR(20),
  Source NVARCHAR(500), SmallPic NVARCHAR(500), Comment LONGTEXT, Priority INT, DateFrom DATETIME, Dateto DATETIME, EndDate DATETIME)
BEGIN
  IF OperationType = 1 THEN
    INSERT INTO TProjects (ShopID, Lang, VisitCount, NewsDate, SmallDesc, AttachFile, Status, Category, ShowPlace, Title, PDate, Source, SmallPic, Comment, Priority, EndDate)
    VALUES (ShopID, Lang, VisitCount, NewsDate, SmallDesc, AttachFile, Status, Category, ShowPlace, Title, PDate, Source, SmallPic, Comment, Priority, EndDate);
  ELSEIF OperationType = 2 THEN
    DELETE n FROM TProjects n WHERE n.NewsID = NewsID AND n.ShopID = ShopID;
  ELSEIF OperationType = 3 THEN
    SELECT n.* FROM TProjects n WHERE n.NewsID = NewsID AND n.Lang = Lang AND n.ShopID = ShopID;
  ELSEIF OperationType = 7 THEN
    UPDATE TProjects n SET n.Title = Title, n.SmallDesc = SmallDesc, n.Category = Category, n.Comment = Comment, n.SmallPic = SmallPic,
      n.Status = Status, n.ShowPlace = ShowPlace, n.Priority = Priority, n.VisitCount = VisitCount, n.EndDate = EndDate
    WHERE n.NewsID = NewsID AND n.ShopID = ShopID;
  ELSEIF OperationType = 11 THEN
    SELECT n.* FROM TProjects n WHERE n.Lang = Lang AND n.ShopID = ShopID ORDER BY n.Priority DESC, n.NewsID DESC;
  ELSEIF OperationType = 12 THEN
    SELECT n.* FROM TProjects n WHERE n.Lang = Lang AND n.ShopID = ShopID AND n.Category = Category
      AND n.NewsDate >= DateFrom AND n.NewsDate < DATE_ADD(Dateto, INTERVAL 1 DAY) ORDER BY n.Priority DESC, n.NewsID DESC;
  ELSEIF OperationType = 13 THEN
    UPDATE TProjects n SET n.Priority = Priority WHERE n.NewsID = NewsID AND n.ShopID = ShopID;
  ELSEIF OperationType = 16 THEN
    SELECT n.* FROM TProjects n WHERE n.Lang = Lang AND n.ShopID = ShopID AND n.Category = Category ORDER BY n.Priority DESC, n.NewsID DESC;
  ELSEIF OperationType = 17 THEN
    SELECT COUNT(*) AS Cnt FROM TProjects n WHERE n.Lang = Lang AND n.ShopID = ShopID AND n.Category = Category;
  END IF;
END;;
DELIMITER ;
