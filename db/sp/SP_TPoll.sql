-- polls (RAD.TPoll): up to 10 answers with their vote counts; the front end shows the newest active poll whose dates include today
CREATE TABLE IF NOT EXISTS TPoll (
  PollID INT AUTO_INCREMENT PRIMARY KEY, ShopID INT NOT NULL, Lang INT NOT NULL, UserID INT, PollTitle NVARCHAR(500), PollStatus INT DEFAULT 0,
  DateFrom DATETIME, DateTo DATETIME, Question NVARCHAR(1000),
  Answer1 NVARCHAR(500), Answer2 NVARCHAR(500), Answer3 NVARCHAR(500), Answer4 NVARCHAR(500), Answer5 NVARCHAR(500), Answer6 NVARCHAR(500), Answer7 NVARCHAR(500), Answer8 NVARCHAR(500), Answer9 NVARCHAR(500), Answer10 NVARCHAR(500),
  CountAnswer1 INT DEFAULT 0, CountAnswer2 INT DEFAULT 0, CountAnswer3 INT DEFAULT 0, CountAnswer4 INT DEFAULT 0, CountAnswer5 INT DEFAULT 0, CountAnswer6 INT DEFAULT 0, CountAnswer7 INT DEFAULT 0, CountAnswer8 INT DEFAULT 0, CountAnswer9 INT DEFAULT 0, CountAnswer10 INT DEFAULT 0,
  PollMessage NVARCHAR(1000)
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TPoll(
  OperationType INT, Lang INT, ShopID INT, UserID INT, PollID INT, PollTitle NVARCHAR(500), PollStatus INT, DateFrom DATETIME, DateTo DATETIME,
  Question NVARCHAR(1000), Answer1 NVARCHAR(500), Answer2 NVARCHAR(500), Answer3 NVARCHAR(500), Answer4 NVARCHAR(500), Answer5 NVARCHAR(500), Answer6 NVARCHAR(500), Answer7 NVARCHAR(500), Answer8 NVARCHAR(500), Answer9 NVARCHAR(500), Answer10 NVARCHAR(500),
  CountAnswer1 INT, CountAnswer2 INT, CountAnswer3 INT, CountAnswer4 INT, CountAnswer5 INT, CountAnswer6 INT, CountAnswer7 INT, CountAnswer8 INT, CountAnswer9 INT, CountAnswer10 INT, PollMessage NVARCHAR(1000))
BEGIN
  IF OperationType = 1 THEN
    IF PollID > 0 THEN
      UPDATE TPoll p SET p.UserID = UserID, p.PollTitle = PollTitle, p.PollStatus = PollStatus, p.DateFrom = DateFrom, p.DateTo = DateTo,
        p.Question = Question, p.Answer1 = Answer1, p.Answer2 = Answer2, p.Answer3 = Answer3, p.Answer4 = Answer4, p.Answer5 = Answer5, p.Answer6 = Answer6, p.Answer7 = Answer7, p.Answer8 = Answer8, p.Answer9 = Answer9, p.Answer10 = Answer10,
        p.CountAnswer1 = CountAnswer1, p.CountAnswer2 = CountAnswer2, p.CountAnswer3 = CountAnswer3, p.CountAnswer4 = CountAnswer4, p.CountAnswer5 = CountAnswer5, p.CountAnswer6 = CountAnswer6, p.CountAnswer7 = CountAnswer7, p.CountAnswer8 = CountAnswer8, p.CountAnswer9 = CountAnswer9, p.CountAnswer10 = CountAnswer10, p.PollMessage = PollMessage
      WHERE p.PollID = PollID AND p.ShopID = ShopID;
    ELSE
      INSERT INTO TPoll (ShopID, Lang, UserID, PollTitle, PollStatus, DateFrom, DateTo, Question, Answer1, Answer2, Answer3, Answer4, Answer5, Answer6, Answer7, Answer8, Answer9, Answer10,
        CountAnswer1, CountAnswer2, CountAnswer3, CountAnswer4, CountAnswer5, CountAnswer6, CountAnswer7, CountAnswer8, CountAnswer9, CountAnswer10, PollMessage)
      VALUES (ShopID, Lang, UserID, PollTitle, PollStatus, DateFrom, DateTo, Question, Answer1, Answer2, Answer3, Answer4, Answer5, Answer6, Answer7, Answer8, Answer9, Answer10,
        CountAnswer1, CountAnswer2, CountAnswer3, CountAnswer4, CountAnswer5, CountAnswer6, CountAnswer7, CountAnswer8, CountAnswer9, CountAnswer10, PollMessage);
    END IF;
  ELSEIF OperationType = 2 THEN
    DELETE p FROM TPoll p WHERE p.PollID = PollID;
  ELSEIF OperationType = 3 THEN
    SELECT p.* FROM TPoll p WHERE p.PollID = PollID;
  ELSEIF OperationType = 6 THEN
    UPDATE TPoll p SET p.PollStatus = PollStatus WHERE p.PollID = PollID;
  ELSEIF OperationType = 7 THEN
    SELECT p.* FROM TPoll p WHERE p.Lang = Lang AND p.ShopID = ShopID AND p.PollStatus = 1
      AND p.DateFrom <= DateTo AND DATE_ADD(p.DateTo, INTERVAL 1 DAY) > DateTo ORDER BY p.PollID DESC LIMIT 1;
  ELSEIF OperationType = 8 THEN
    SELECT p.* FROM TPoll p WHERE p.Lang = Lang AND p.ShopID = ShopID ORDER BY p.PollID DESC;
  ELSEIF OperationType = 9 THEN
    UPDATE TPoll p SET p.CountAnswer1 = CountAnswer1, p.CountAnswer2 = CountAnswer2, p.CountAnswer3 = CountAnswer3, p.CountAnswer4 = CountAnswer4, p.CountAnswer5 = CountAnswer5,
      p.CountAnswer6 = CountAnswer6, p.CountAnswer7 = CountAnswer7, p.CountAnswer8 = CountAnswer8, p.CountAnswer9 = CountAnswer9, p.CountAnswer10 = CountAnswer10
    WHERE p.PollID = PollID;
  END IF;
END;;
DELIMITER ;
