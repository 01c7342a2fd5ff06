-- company / site settings per language (RAD.Company)
CREATE TABLE IF NOT EXISTS TSettingCms (
  id INT AUTO_INCREMENT PRIMARY KEY,
  ShopID INT NOT NULL, Lang INT NOT NULL, Status INT DEFAULT 1,
  Fax NVARCHAR(100), Mobile NVARCHAR(100), CoAddress NVARCHAR(500), Tel NVARCHAR(100),
  CoDomain NVARCHAR(200), CoDesc NVARCHAR(1000), CoTitle NVARCHAR(300), Email NVARCHAR(200),
  Keyword NVARCHAR(1000), Description NVARCHAR(1000), CoName NVARCHAR(300), AdminName NVARCHAR(200),
  Logo NVARCHAR(300), PageTitle NVARCHAR(300), NewsImgW INT DEFAULT 150, AdsImgW INT DEFAULT 150,
  NewsHomeCount INT DEFAULT 5, RegWelcomeEmail INT DEFAULT 0, RegWelcomeMsg TEXT,
  GallImgW INT DEFAULT 150, GallColCount INT DEFAULT 4
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TSettingCms(
  OperationType INT, Lang INT, ShopID INT, Fax NVARCHAR(100), Mobile NVARCHAR(100), CoAddress NVARCHAR(500),
  Tel NVARCHAR(100), CoDomain NVARCHAR(200), CoDesc NVARCHAR(1000), Status INT, CoTitle NVARCHAR(300),
  Email NVARCHAR(200), Description NVARCHAR(1000), Keyword NVARCHAR(1000), CoName NVARCHAR(300),
  AdminName NVARCHAR(200), Logo NVARCHAR(300), id INT, PageTitle NVARCHAR(300), NewsImgW INT, AdsImgW INT,
  NewsHomeCount INT, RegWelcomeEmail INT, RegWelcomeMsg TEXT, GallImgW INT, GallColCount INT)
BEGIN
  IF OperationType = 6 THEN
    SELECT s.* FROM TSettingCms s WHERE s.ShopID = ShopID AND s.Lang = Lang ORDER BY s.id LIMIT 1;
  ELSEIF OperationType = 1 THEN
    IF EXISTS (SELECT 1 FROM TSettingCms s WHERE s.id = id) THEN
      UPDATE TSettingCms s SET s.Fax = Fax, s.Mobile = Mobile, s.CoAddress = CoAddress, s.Tel = Tel, s.CoDomain = CoDomain,
        s.CoDesc = CoDesc, s.Status = Status, s.CoTitle = CoTitle, s.Email = Email, s.Description = Description,
        s.Keyword = Keyword, s.CoName = CoName, s.AdminName = AdminName, s.Logo = Logo, s.PageTitle = PageTitle,
        s.NewsImgW = NewsImgW, s.AdsImgW = AdsImgW, s.NewsHomeCount = NewsHomeCount, s.RegWelcomeEmail = RegWelcomeEmail,
        s.RegWelcomeMsg = RegWelcomeMsg, s.GallImgW = GallImgW, s.GallColCount = GallColCount
      WHERE s.id = id;
    ELSE
      INSERT INTO TSettingCms (ShopID, Lang, Fax, Mobile, CoAddress, Tel, CoDomain, CoDesc, Status, CoTitle, Email, Description,
        Keyword, CoName, AdminName, Logo, PageTitle, NewsImgW, AdsImgW, NewsHomeCount, RegWelcomeEmail, RegWelcomeMsg, GallImgW, GallColCount)
      VALUES (ShopID, Lang, Fax, Mobile, CoAddress, Tel, CoDomain, CoDesc, Status, CoTitle, Email, Description,
        Keyword, CoName, AdminName, Logo, PageTitle, NewsImgW, AdsImgW, NewsHomeCount, RegWelcomeEmail, RegWelcomeMsg, GallImgW, GallColCount);
    END IF;
  END IF;
END;;
DELIMITER ;
