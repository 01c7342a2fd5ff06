-- gallery pictures (RAD.PicGallery); GroupId holds the id of a TCatg type-104 row, GName its name
CREATE TABLE IF NOT EXISTS TGallery (
  Id INT AUTO_INCREMENT PRIMARY KEY, ShopID INT NOT NULL, Lang INT NOT NULL, GroupId NVARCHAR(50), PicName NVARCHAR(500),
  SmallPic NVARCHAR(500), LargePic NVARCHAR(500), PicDesc NVARCHAR(2000), GName NVARCHAR(500), ShowPlace INT DEFAULT 0,
  GDate DATETIME, PDate NVARCHAR(20), Priority INT DEFAULT 1
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TGallery(
  OperationType INT, Lang INT, ShopID INT, Id INT, GroupId NVARCHAR(50), PicName NVARCHAR(500), SmallPic NVARCHAR(500),
  PicDesc NVARCHAR(2000), LargePic NVARCHAR(500), GName NVARCHAR(500), ShowPlace INT, GDate DATETIME, PDate NVARCHAR(20), Priority INT)
BEGIN
  IF OperationType = 1 THEN
    IF Id > 0 THEN
      UPDATE TGallery g SET g.GroupId = GroupId, g.PicName = PicName, g.SmallPic = SmallPic, g.PicDesc = PicDesc, g.LargePic = LargePic,
        g.GName = GName, g.ShowPlace = ShowPlace, g.GDate = GDate, g.PDate = PDate, g.Priority = Priority
      WHERE g.Id = Id AND g.ShopID = ShopID;
    ELSE
      INSERT INTO TGallery (ShopID, Lang, GroupId, PicName, SmallPic, PicDesc, LargePic, GName, ShowPlace, GDate, PDate, Priority)
      VALUES (ShopID, Lang, GroupId, PicName, SmallPic, PicDesc, LargePic, GName, ShowPlace, GDate, PDate, Priority);
    END IF;
  ELSEIF OperationType = 2 THEN
    DELETE g FROM TGallery g WHERE g.Id = Id;
  ELSEIF OperationType = 3 THEN
    SELECT g.* FROM TGallery g WHERE g.Id = Id;
  ELSEIF OperationType = 5 THEN
    SELECT g.* FROM TGallery g WHERE g.GroupId = GroupId AND g.ShopID = ShopID ORDER BY g.Priority DESC, g.Id DESC;
  ELSEIF OperationType = 7 THEN
    SELECT COUNT(*) AS Cnt FROM TGallery g WHERE g.GroupId = GroupId AND g.Lang = Lang AND g.ShopID = ShopID;
  END IF;
END;;
DELIMITER ;
