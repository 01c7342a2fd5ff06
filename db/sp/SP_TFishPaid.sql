-- bank slips of orders (RAD.FishPaid); Status 0 waiting, 1 approved with its order
CREATE TABLE IF NOT EXISTS TFishPaid (
  id INT AUTO_INCREMENT PRIMARY KEY,
  ShopID INT NOT NULL, Lang INT, AccountID NVARCHAR(50), OrderGID NVARCHAR(50), BankName NVARCHAR(200), BankCode NVARCHAR(50),
  BranchName NVARCHAR(200), FishNo NVARCHAR(100), PersonName NVARCHAR(200), BankPaidDate NVARCHAR(20), PaidDate DATETIME,
  PDate NVARCHAR(20), PPrice BIGINT DEFAULT 0, EPrice FLOAT DEFAULT 0, Status INT DEFAULT 0, DescFish TEXT
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TFishPaid(
  OperationType INT, id INT, ShopID INT, Lang INT, AccountID NVARCHAR(50), OrderGID NVARCHAR(50), BankName NVARCHAR(200),
  BankCode NVARCHAR(50), BranchName NVARCHAR(200), FishNo NVARCHAR(100), PersonName NVARCHAR(200), BankPaidDate NVARCHAR(20),
  PaidDate DATETIME, PDate NVARCHAR(20), PPrice BIGINT, EPrice FLOAT, Status INT, DescFish TEXT)
BEGIN
  IF OperationType = 1 THEN
    INSERT INTO TFishPaid (ShopID, Lang, AccountID, OrderGID, BankName, BankCode, BranchName, FishNo, PersonName, BankPaidDate, PaidDate, PDate, PPrice, EPrice, Status, DescFish)
    VALUES (ShopID, Lang, AccountID, OrderGID, BankName, BankCode, BranchName, FishNo, PersonName, BankPaidDate, PaidDate, PDate, PPrice, EPrice, Status, DescFish);
  ELSEIF OperationType = 6 THEN
    SELECT f.* FROM TFishPaid f WHERE f.AccountID = AccountID AND f.OrderGID = OrderGID AND f.Status = Status AND f.ShopID = ShopID ORDER BY f.id DESC;
  ELSEIF OperationType = 7 THEN
    UPDATE TFishPaid f SET f.BankName = BankName, f.BranchName = BranchName, f.FishNo = FishNo, f.PersonName = PersonName, f.DescFish = DescFish
    WHERE f.id = id AND f.ShopID = ShopID;
  END IF;
END;;
DELIMITER ;
