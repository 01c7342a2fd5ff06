-- the home-page popup notice (RAD.EventsPopup); the fa master shows the newest active row of its language
CREATE TABLE IF NOT EXISTS TEventsPopup (
  NewsID INT AUTO_INCREMENT PRIMARY KEY, ShopID INT NOT NULL, Lang INT NOT NULL, VisitCount INT DEFAULT 0, ITemp INT DEFAULT 0,
  NewsDate DATETIME, SmallDesc NVARCHAR(2000), AttachFile NVARCHAR(500), Status INT DEFAULT 1, Category NVARCHAR(50),
  ShowPlace INT DEFAULT 0, Title NVARCHAR(500), PDate NVARCHAR(20), Source NVARCHAR(500), SmallPic NVARCHAR(500), Comment LONGTEXT, NTemp NVARCHAR(500)
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TEventsPopup(
  OperationType INT, Lang INT, ShopID INT, NewsID INT, VisitCount INT, ITemp INT, NewsDate DATETIME, SmallDesc NVARCHAR(2000),
  AttachFile NVARCHAR(500), Status INT, Category NVARCHAR(50), ShowPlace INT, Title NVARCHAR(500), PDate NVARCHAR(20),
  Source NVARCHAR(500), SmallPic NVARCHAR(500), Comment LONGTEXT, NTemp NVARCHAR(500))
BEGIN
  IF OperationType = 1 THEN
    INSERT INTO TEventsPopup (ShopID, Lang, VisitCount, ITemp, NewsDate, SmallDesc, AttachFile, Status, Category, ShowPlace, Title, PDate, Source, SmallPic, Comment, NTemp)
    VALUES (ShopID, Lang, VisitCount, ITemp, NewsDate, SmallDesc, AttachFile, Status, Category, ShowPlace, Title, PDate, Source, SmallPic, Comment, NTemp);
  ELSEIF OperationType = 2 THEN
    DELETE e FROM TEventsPopup e WHERE e.NewsID = NewsID AND e.ShopID = ShopID;
  ELSEIF OperationType = 7 THEN
    UPDATE TEventsPopup e SET e.Title = Title, e.SmallDesc = SmallDesc, e.Category = Category, e.Comment = Comment,
      e.SmallPic = SmallPic, e.Status = Status, e.Lang = Lang
    WHERE e.NewsID = NewsID AND e.ShopID = ShopID;
  ELSEIF OperationType = 11 THEN
    SELECT e.* FROM TEventsPopup e WHERE e.NewsID = NewsID;
  ELSEIF OperationType = 12 THEN
    SELECT e.* FROM TEventsPopup e WHERE e.Lang = Lang AND e.ShopID = ShopID AND e.Status = 1 ORDER BY e.NewsID DESC LIMIT 1;
  END IF;
END;;
DELIMITER ;
