-- site visits (RAD.BLL.Log): one row a visit; g = visits, m = distinct visitors (by IP)
CREATE TABLE IF NOT EXISTS TLog (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  VisitDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, IP NVARCHAR(50)
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TLog(OperationType INT, FromDate DATETIME, ToDate DATETIME)
BEGIN
  IF OperationType = 1 THEN
    SELECT COUNT(DISTINCT l.IP) AS mVisitedUser, COUNT(*) AS gVisitedUser FROM TLog l WHERE DATE(l.VisitDate) = CURDATE();
    SELECT COUNT(DISTINCT l.IP) AS SmVisitedUser, COUNT(*) AS SgVisitedUser FROM TLog l WHERE DATE(l.VisitDate) = CURDATE() - INTERVAL 1 DAY;
    SELECT COUNT(DISTINCT l.IP) AS SmVisitedUser, COUNT(*) AS SgVisitedUser FROM TLog l WHERE DATE(l.VisitDate) = CURDATE() - INTERVAL 2 DAY;
    SELECT COUNT(DISTINCT l.IP) AS SmVisitedUser, COUNT(*) AS SgVisitedUser FROM TLog l;
  ELSEIF OperationType = 2 THEN
    CREATE OR REPLACE TEMPORARY TABLE TLogDays AS
      SELECT DATE(l.VisitDate) AS LogDate, COUNT(*) AS gVisitedUser, COUNT(DISTINCT l.IP) AS mVisitedUser FROM TLog l
      WHERE DATE(l.VisitDate) BETWEEN DATE(FromDate) AND DATE(ToDate) GROUP BY DATE(l.VisitDate);
    SELECT d.* FROM TLogDays d ORDER BY d.LogDate DESC;
    SELECT d.* FROM TLogDays d ORDER BY d.LogDate DESC;
    DROP TEMPORARY TABLE TLogDays;
  END IF;
END;;
DELIMITER ;
