-- support tickets (RAD.TJob): a ticket and its answers; view_ticketsearch feeds the admin date search
CREATE TABLE IF NOT EXISTS tjobtitle (
  ID INT AUTO_INCREMENT PRIMARY KEY, ShopID INT NOT NULL, JobCreator NVARCHAR(200), JobTitle NVARCHAR(500),
  ProjID INT DEFAULT 0, Status INT DEFAULT 0, Comments LONGTEXT, Priority INT DEFAULT 0, EDate DATETIME,
  PDate NVARCHAR(20), UserName NVARCHAR(200)
);
CREATE TABLE IF NOT EXISTS tjobanswer (
  ID INT AUTO_INCREMENT PRIMARY KEY, ShopID INT NOT NULL, JobID INT NOT NULL, JobTitle NVARCHAR(500), AnsType INT DEFAULT 0,
  Status INT DEFAULT 0, Comments LONGTEXT, EDate DATETIME, PDate NVARCHAR(20), UserName NVARCHAR(200), AttachFile NVARCHAR(500)
);
CREATE OR REPLACE VIEW view_ticketsearch AS
  SELECT j.*, j.UserName AS username1, j.EDate AS edate1 FROM tjobtitle j;

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TJob(
  OperationType INT, ShopID INT, ID INT, JobCreator NVARCHAR(200), JobTitle NVARCHAR(500), ProjID INT, AnsType INT,
  Status INT, Comments LONGTEXT, Priority INT, EDate DATETIME, PDate NVARCHAR(20), UserName NVARCHAR(200), AttachFile NVARCHAR(500))
BEGIN
  IF OperationType = 1 THEN
    INSERT INTO tjobtitle (ShopID, JobCreator, JobTitle, ProjID, Status, Comments, Priority, EDate, PDate, UserName)
    VALUES (ShopID, JobCreator, JobTitle, ProjID, Status, Comments, Priority, EDate, PDate, UserName);
  ELSEIF OperationType = 2 THEN
    INSERT INTO tjobanswer (ShopID, JobID, JobTitle, AnsType, Status, Comments, EDate, PDate, UserName, AttachFile)
    VALUES (ShopID, ID, JobTitle, AnsType, Status, Comments, EDate, PDate, UserName, AttachFile);
  ELSEIF OperationType = 3 THEN
    SELECT j.*, '' AS ProjName FROM tjobtitle j WHERE j.ID = ID AND j.ShopID = ShopID;
  ELSEIF OperationType = 6 THEN
    SELECT j.* FROM tjobtitle j WHERE j.UserName = UserName AND j.Status = Status AND j.ShopID = ShopID ORDER BY j.ID DESC;
  ELSEIF OperationType = 7 THEN
    SELECT j.* FROM tjobtitle j WHERE j.Status = Status AND j.ShopID = ShopID ORDER BY j.ID DESC;
  ELSEIF OperationType = 8 THEN
    UPDATE tjobtitle j SET j.Status = 1 WHERE j.ID = ID AND j.ShopID = ShopID;
  END IF;
END;;
DELIMITER ;
