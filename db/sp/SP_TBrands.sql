-- product brands (RAD.TBrands)
CREATE TABLE IF NOT EXISTS TBrands (
  id INT AUTO_INCREMENT PRIMARY KEY, ShopID INT NOT NULL, Lang INT NOT NULL, Name NVARCHAR(300), SmallPic NVARCHAR(300), Status INT DEFAULT 1
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TBrands(OperationType INT, Lang INT, ShopID INT, Id INT, Name NVARCHAR(300), SmallPic NVARCHAR(300), Status INT)
BEGIN
  IF OperationType = 1 THEN
    INSERT INTO TBrands (ShopID, Lang, Name, SmallPic, Status) VALUES (ShopID, Lang, Name, SmallPic, Status);
  ELSEIF OperationType = 2 THEN
    DELETE b FROM TBrands b WHERE b.id = Id AND b.ShopID = ShopID;
  ELSEIF OperationType = 3 THEN
    SELECT b.* FROM TBrands b WHERE b.id = Id AND b.ShopID = ShopID;
  ELSEIF OperationType = 6 THEN
    SELECT b.* FROM TBrands b WHERE b.Lang = Lang AND b.ShopID = ShopID ORDER BY b.id DESC;
  ELSEIF OperationType = 7 THEN
    UPDATE TBrands b SET b.Name = Name, b.SmallPic = SmallPic, b.Status = Status WHERE b.id = Id AND b.ShopID = ShopID;
  ELSEIF OperationType = 10 THEN
    UPDATE TBrands b SET b.Status = Status WHERE b.id = Id AND b.ShopID = ShopID;
  END IF;
END;;
DELIMITER ;
