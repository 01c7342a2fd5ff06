-- the picture gallery of each product (RAD.ProdGall)
CREATE TABLE IF NOT EXISTS TProdGall (
  id INT AUTO_INCREMENT PRIMARY KEY, ShopID INT NOT NULL, ProductID BIGINT NOT NULL, SmallPic NVARCHAR(300), LargePic NVARCHAR(300),
  PicDesc NVARCHAR(500), VisitCount INT DEFAULT 0
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TProdGall(OperationType INT, ShopID INT, id INT, ProductID BIGINT, SmallPic NVARCHAR(300),
  PicDesc NVARCHAR(500), LargePic NVARCHAR(300), VisitCount INT)
BEGIN
  IF OperationType = 1 THEN
    INSERT INTO TProdGall (ShopID, ProductID, SmallPic, LargePic, PicDesc, VisitCount) VALUES (ShopID, ProductID, SmallPic, LargePic, PicDesc, VisitCount);
  ELSEIF OperationType = 2 THEN
    DELETE g FROM TProdGall g WHERE g.id = id AND g.ShopID = ShopID;
  ELSEIF OperationType = 3 THEN
    SELECT g.* FROM TProdGall g WHERE g.id = id AND g.ShopID = ShopID;
  ELSEIF OperationType = 7 THEN
    SELECT g.* FROM TProdGall g WHERE g.ProductID = ProductID AND g.ShopID = ShopID ORDER BY g.id;
  END IF;
END;;
DELIMITER ;
