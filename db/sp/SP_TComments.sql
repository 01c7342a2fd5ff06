-- messages about orders between the shop (SenderId 0) and buyers (RAD.TComment)
CREATE TABLE IF NOT EXISTS TComments (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  ShopID INT, Lang INT, SenderId NVARCHAR(50), Comment TEXT, OrderGID NVARCHAR(50), IsRead INT DEFAULT 0, CDate DATETIME
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TComments(
  OperationType INT, Id INT, ShopID INT, Lang INT, SenderId NVARCHAR(50), Comment TEXT, OrderGID NVARCHAR(50), IsRead INT)
BEGIN
  IF OperationType = 1 THEN
    INSERT INTO TComments (ShopID, Lang, SenderId, Comment, OrderGID, IsRead, CDate) VALUES (ShopID, Lang, SenderId, Comment, OrderGID, IsRead, NOW());
  ELSEIF OperationType = 2 THEN
    DELETE m FROM TComments m WHERE m.Id = Id;
  ELSEIF OperationType = 4 THEN
    SELECT m.* FROM TComments m WHERE m.OrderGID = OrderGID ORDER BY m.Id;
  ELSEIF OperationType = 6 THEN
    SELECT m.* FROM TComments m ORDER BY m.Id DESC;
  ELSEIF OperationType = 7 THEN
    UPDATE TComments m SET m.IsRead = 1 WHERE m.Id = Id;
  ELSEIF OperationType = 9 THEN
    SELECT m.* FROM TComments m WHERE m.IsRead = IsRead AND m.ShopID = ShopID ORDER BY m.Id DESC;
  END IF;
END;;
DELIMITER ;
