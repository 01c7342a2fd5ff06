-- the admin account (RAD.AdminLog)
CREATE TABLE IF NOT EXISTS TAdmin (
  PID INT AUTO_INCREMENT PRIMARY KEY,
  ShopID INT NOT NULL, UserName NVARCHAR(100) NOT NULL, Password NVARCHAR(100) NOT NULL, Pin NVARCHAR(100)
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TAdminLog(OperationType INT, UserName NVARCHAR(100), Password NVARCHAR(100), PID INT, ShopID INT)
BEGIN
  IF OperationType = 7 THEN
    SELECT a.PID, a.UserName FROM TAdmin a WHERE a.UserName = UserName AND a.Password = Password AND a.ShopID = ShopID;
  ELSEIF OperationType = 6 THEN
    -- the temporary baskets: basket rows nobody ordered within 30 days
    DELETE c FROM TCard c WHERE c.Status = 0 AND c.CardDate < CURDATE() - INTERVAL 30 DAY;
  ELSEIF OperationType = 8 THEN
    -- chpass sends the admin's PIN in PID
    SELECT a.PID, a.UserName FROM TAdmin a WHERE a.Pin = PID AND a.Password = Password AND a.ShopID = ShopID;
  ELSEIF OperationType = 9 THEN
    UPDATE TAdmin a SET a.Password = Password WHERE a.Pin = PID AND a.ShopID = ShopID;
  END IF;
END;;
DELIMITER ;
