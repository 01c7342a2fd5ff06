-- members (RAD.Account) and the newsletter list
CREATE TABLE IF NOT EXISTS TAccount (
  AccountID INT AUTO_INCREMENT PRIMARY KEY,
  ShopID INT NOT NULL, Lang INT, FirstName NVARCHAR(100), LastName NVARCHAR(100), UserName NVARCHAR(100), Password NVARCHAR(100),
  HomeTel NVARCHAR(50), MobilTel NVARCHAR(50), Address TEXT, eMail NVARCHAR(200), RegisterDate DATETIME, PDate NVARCHAR(20),
  PostalCode NVARCHAR(50), Role NVARCHAR(50), AdminText TEXT, Bonus INT DEFAULT 0
);
CREATE TABLE IF NOT EXISTS TNewsLetter (
  Id INT AUTO_INCREMENT PRIMARY KEY, ShopID INT NOT NULL, Lang INT, eMail NVARCHAR(200)
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TAccount(
  OperationType INT, AccountID INT, ShopID INT, Lang INT, FirstName NVARCHAR(100), LastName NVARCHAR(100), UserName NVARCHAR(100),
  Password NVARCHAR(100), HomeTel NVARCHAR(50), MobilTel NVARCHAR(50), Address TEXT, eMail NVARCHAR(200), RegisterDate DATETIME,
  PDate NVARCHAR(20), PostalCode NVARCHAR(50), Role NVARCHAR(50), AdminText TEXT, Bonus INT, DateFrom DATETIME, Dateto DATETIME,
  SearchVal NVARCHAR(200))
BEGIN
  IF OperationType = 1 THEN
    INSERT INTO TAccount (ShopID, Lang, FirstName, LastName, UserName, Password, HomeTel, MobilTel, Address, eMail, RegisterDate, PDate, PostalCode, Role, AdminText)
    VALUES (ShopID, Lang, FirstName, LastName, UserName, Password, HomeTel, MobilTel, Address, eMail, RegisterDate, PDate, PostalCode, Role, AdminText);
    SELECT LAST_INSERT_ID() AS AccountID;
  ELSEIF OperationType IN (3, 15) THEN
    SELECT a.* FROM TAccount a WHERE a.AccountID = AccountID AND a.ShopID = ShopID;
  ELSEIF OperationType = 6 THEN
    SELECT a.* FROM TAccount a WHERE a.eMail = eMail AND a.ShopID = ShopID;
  ELSEIF OperationType = 7 THEN
    UPDATE TAccount a SET a.Bonus = Bonus WHERE a.AccountID = AccountID AND a.ShopID = ShopID;
  ELSEIF OperationType = 8 THEN
    SELECT a.AccountID FROM TAccount a WHERE a.UserName = UserName AND a.ShopID = ShopID;
  ELSEIF OperationType = 9 THEN
    SELECT a.AccountID, a.UserName, a.Role FROM TAccount a WHERE a.UserName = UserName AND a.Password = Password AND a.ShopID = ShopID;
  ELSEIF OperationType IN (10, 14) THEN
    UPDATE TAccount a SET a.FirstName = FirstName, a.LastName = LastName, a.UserName = UserName, a.Password = Password,
      a.HomeTel = HomeTel, a.MobilTel = MobilTel, a.Address = Address, a.eMail = eMail, a.PostalCode = PostalCode,
      a.Role = IF(OperationType = 10, Role, a.Role), a.AdminText = IF(OperationType = 10, AdminText, a.AdminText)
    WHERE a.AccountID = AccountID AND a.ShopID = ShopID;
  ELSEIF OperationType = 11 THEN
    SELECT a.* FROM TAccount a WHERE a.Lang = Lang AND a.ShopID = ShopID ORDER BY a.AccountID DESC;
  ELSEIF OperationType = 12 THEN
    DELETE a FROM TAccount a WHERE a.AccountID = AccountID AND a.ShopID = ShopID;
  ELSEIF OperationType = 13 THEN
    SELECT a.* FROM TAccount a WHERE a.Lang = Lang AND a.ShopID = ShopID AND a.Role = Role
      AND a.RegisterDate >= DATE(DateFrom) AND a.RegisterDate < DATE(Dateto) + INTERVAL 1 DAY ORDER BY a.AccountID DESC;
  ELSEIF OperationType = 20 THEN
    SELECT a.* FROM TAccount a WHERE a.Lang = Lang AND a.ShopID = ShopID
      AND CONCAT_WS(' ', a.FirstName, a.LastName, a.UserName, a.eMail, a.HomeTel, a.MobilTel) LIKE CONCAT('%', SearchVal, '%')
    ORDER BY a.AccountID DESC;
  ELSEIF OperationType = 16 THEN
    IF Role = '0' THEN
      SELECT n.eMail FROM TNewsLetter n WHERE n.Lang = Lang AND n.ShopID = ShopID;
    ELSE
      SELECT a.eMail FROM TAccount a WHERE a.Role = Role AND a.ShopID = ShopID;
    END IF;
  ELSEIF OperationType = 17 THEN
    INSERT INTO TNewsLetter (ShopID, Lang, eMail) SELECT ShopID, Lang, eMail FROM DUAL
      WHERE NOT EXISTS (SELECT 1 FROM TNewsLetter n WHERE n.eMail = eMail AND n.Lang = Lang AND n.ShopID = ShopID);
  ELSEIF OperationType = 18 THEN
    DELETE n FROM TNewsLetter n WHERE n.eMail = eMail AND n.Lang = Lang AND n.ShopID = ShopID;
  END IF;
END;;
DELIMITER ;
