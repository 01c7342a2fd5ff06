-- products (RAD.Product)
CREATE TABLE IF NOT EXISTS TProduct (
  ProductID BIGINT AUTO_INCREMENT PRIMARY KEY, ShopID INT NOT NULL, Lang INT NOT NULL, ProductGuID VARCHAR(50), Category NVARCHAR(200),
  Name NVARCHAR(300), PCode NVARCHAR(100), Family NVARCHAR(300), SmallDesc TEXT, Comment LONGTEXT, Brand NVARCHAR(50), TaxID INT DEFAULT 0,
  PPrice BIGINT DEFAULT 0, OldPrice NVARCHAR(50), CurrentCount INT DEFAULT 0, MinCount INT DEFAULT 0, MaxCount INT DEFAULT 0,
  CheckCount INT DEFAULT 0, SaleStatus INT DEFAULT 1, Active INT DEFAULT 1, ShowHome INT DEFAULT 0, ShowSelected INT DEFAULT 0,
  ShowSales INT DEFAULT 0, Priority INT DEFAULT 1, PLevel INT DEFAULT 0, Bonus INT DEFAULT 0, SmallPic NVARCHAR(300), LargePic NVARCHAR(300),
  AttachFile NVARCHAR(300) DEFAULT 'nofile', FullPath NVARCHAR(500), Designer NVARCHAR(200), PDate NVARCHAR(20), ProductDate DATETIME,
  ExpDate DATETIME, Description NVARCHAR(1000), Keyword NVARCHAR(1000), PostalLink1 NVARCHAR(500), PostalLink2 NVARCHAR(500)
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TProduct(
  OperationType INT, ShopID INT, Lang INT, ProductID BIGINT, ProductGuID VARCHAR(50), Category NVARCHAR(200), Value NVARCHAR(300),
  Priority INT, SaleStatus INT, PPrice BIGINT, ProductDate DATETIME, AttachFile NVARCHAR(300), SmallDesc TEXT, PLevel INT,
  ExpDate DATETIME, OldPrice NVARCHAR(50), PCode NVARCHAR(100), ShowSales INT, Bonus INT, MinCount INT, ShowSelected INT,
  Family NVARCHAR(300), FullPath NVARCHAR(500), LargePic NVARCHAR(300), PDate NVARCHAR(20), Designer NVARCHAR(200), Name NVARCHAR(300),
  SmallPic NVARCHAR(300), Brand NVARCHAR(50), Active INT, ShowHome INT, CheckCount INT, Comment LONGTEXT, MaxCount INT,
  CurrentCount INT, Description NVARCHAR(1000), Keyword NVARCHAR(1000), PostalLink1 NVARCHAR(500), PostalLink2 NVARCHAR(500), TaxID INT)
BEGIN
  IF OperationType = 1 THEN
    IF ProductID > 0 THEN
      UPDATE TProduct p SET p.Lang = Lang, p.ProductGuID = ProductGuID, p.Category = Category, p.Name = Name, p.PCode = PCode,
        p.Family = Family, p.SmallDesc = SmallDesc, p.Comment = Comment, p.Brand = Brand, p.TaxID = TaxID, p.PPrice = PPrice,
        p.OldPrice = OldPrice, p.CurrentCount = CurrentCount, p.MinCount = MinCount, p.MaxCount = MaxCount, p.CheckCount = CheckCount,
        p.SaleStatus = SaleStatus, p.Active = Active, p.ShowHome = ShowHome, p.ShowSelected = ShowSelected, p.ShowSales = ShowSales,
        p.Priority = Priority, p.PLevel = PLevel, p.Bonus = Bonus, p.SmallPic = SmallPic, p.LargePic = LargePic,
        p.AttachFile = AttachFile, p.FullPath = FullPath, p.Designer = Designer, p.ExpDate = ExpDate,
        p.Description = Description, p.Keyword = Keyword, p.PostalLink1 = PostalLink1, p.PostalLink2 = PostalLink2
      WHERE p.ProductID = ProductID AND p.ShopID = ShopID;
      SELECT ProductID;
    ELSE
      INSERT INTO TProduct (ShopID, Lang, ProductGuID, Category, Name, PCode, Family, SmallDesc, Comment, Brand, TaxID, PPrice, OldPrice,
        CurrentCount, MinCount, MaxCount, CheckCount, SaleStatus, Active, ShowHome, ShowSelected, ShowSales, Priority, PLevel, Bonus,
        SmallPic, LargePic, AttachFile, FullPath, Designer, PDate, ProductDate, ExpDate, Description, Keyword, PostalLink1, PostalLink2)
      VALUES (ShopID, Lang, ProductGuID, Category, Name, PCode, Family, SmallDesc, Comment, Brand, TaxID, PPrice, OldPrice,
        CurrentCount, MinCount, MaxCount, CheckCount, SaleStatus, Active, ShowHome, ShowSelected, ShowSales, Priority, PLevel, Bonus,
        SmallPic, LargePic, AttachFile, FullPath, Designer, PDate, ProductDate, ExpDate, Description, Keyword, PostalLink1, PostalLink2);
      SELECT LAST_INSERT_ID() AS ProductID;
    END IF;
  ELSEIF OperationType = 2 THEN
    DELETE p FROM TProduct p WHERE p.ProductID = ProductID AND p.ShopID = ShopID;
  ELSEIF OperationType = 3 THEN
    SELECT p.* FROM TProduct p WHERE p.ProductID = ProductID AND p.ShopID = ShopID;
  ELSEIF OperationType = 7 THEN
    SELECT p.* FROM TProduct p WHERE p.ProductGuID = ProductGuID AND p.Lang = Lang AND p.ShopID = ShopID AND p.Active = 1
      ORDER BY p.Priority, p.ProductID DESC;
  ELSEIF OperationType = 11 THEN
    SELECT p.* FROM TProduct p WHERE p.Lang = Lang AND p.ShopID = ShopID
      AND (p.Name LIKE CONCAT('%', Value, '%') OR p.PCode LIKE CONCAT('%', Value, '%') OR p.SmallDesc LIKE CONCAT('%', Value, '%'))
      ORDER BY p.Priority, p.ProductID DESC;
  ELSEIF OperationType = 12 THEN
    UPDATE TProduct p SET p.Priority = Priority WHERE p.ProductID = ProductID AND p.ShopID = ShopID;
  ELSEIF OperationType = 14 THEN
    SELECT p.* FROM TProduct p WHERE p.ProductGuID = ProductGuID AND p.Lang = Lang AND p.ShopID = ShopID ORDER BY p.Priority, p.ProductID DESC;
  ELSEIF OperationType = 15 THEN
    UPDATE TProduct p SET p.ProductGuID = ProductGuID, p.Category = Category WHERE p.ProductID = ProductID AND p.ShopID = ShopID;
  ELSEIF OperationType = 17 THEN
    SELECT p.* FROM TProduct p WHERE p.ProductGuID = ProductGuID AND p.ProductID <> ProductID AND p.Lang = Lang AND p.ShopID = ShopID
      AND p.Active = 1 ORDER BY p.Priority, p.ProductID DESC LIMIT 8;
  ELSEIF OperationType = 18 THEN
    SELECT p.* FROM TProduct p WHERE p.ShowSelected = 1 AND p.Active = 1 AND p.Lang = Lang AND p.ShopID = ShopID
      ORDER BY p.Priority, p.ProductID DESC;
  END IF;
END;;
DELIMITER ;
