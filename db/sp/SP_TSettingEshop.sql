-- shop settings per language (RAD.SettEshop)
CREATE TABLE IF NOT EXISTS TSettingEshop (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  ShopID INT NOT NULL, Lang INT NOT NULL,
  ProdImgW INT DEFAULT 150, ShowHomeSpecials INT DEFAULT 1, SendMailBuy INT DEFAULT 1, SendMailBuyText TEXT,
  ActiceProdsForSale INT DEFAULT 1, ProdColumnList INT DEFAULT 3, ProdGallImgW INT DEFAULT 150, ProdGallColCount INT DEFAULT 4,
  FastBuy INT DEFAULT 0, CashBuy INT DEFAULT 1, FishBuy INT DEFAULT 1, OnlineBuy INT DEFAULT 0
);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TSettingEshop(
  OperationType INT, Lang INT, ShopID INT, Id INT, ProdImgW INT, ShowHomeSpecials INT, SendMailBuy INT,
  SendMailBuyText TEXT, ActiceProdsForSale INT, ProdColumnList INT, ProdGallImgW INT, ProdGallColCount INT,
  FastBuy INT, CashBuy INT, FishBuy INT, OnlineBuy INT)
BEGIN
  IF OperationType = 6 THEN
    SELECT s.* FROM TSettingEshop s WHERE s.ShopID = ShopID AND s.Lang = Lang ORDER BY s.Id LIMIT 1;
  ELSEIF OperationType = 1 THEN
    IF EXISTS (SELECT 1 FROM TSettingEshop s WHERE s.Id = Id) THEN
      UPDATE TSettingEshop s SET s.ProdImgW = ProdImgW, s.ShowHomeSpecials = ShowHomeSpecials, s.SendMailBuy = SendMailBuy,
        s.SendMailBuyText = SendMailBuyText, s.ActiceProdsForSale = ActiceProdsForSale, s.ProdColumnList = ProdColumnList,
        s.ProdGallImgW = ProdGallImgW, s.ProdGallColCount = ProdGallColCount, s.FastBuy = FastBuy, s.CashBuy = CashBuy,
        s.FishBuy = FishBuy, s.OnlineBuy = OnlineBuy
      WHERE s.Id = Id;
    ELSE
      INSERT INTO TSettingEshop (ShopID, Lang, ProdImgW, ShowHomeSpecials, SendMailBuy, SendMailBuyText, ActiceProdsForSale,
        ProdColumnList, ProdGallImgW, ProdGallColCount, FastBuy, CashBuy, FishBuy, OnlineBuy)
      VALUES (ShopID, Lang, ProdImgW, ShowHomeSpecials, SendMailBuy, SendMailBuyText, ActiceProdsForSale,
        ProdColumnList, ProdGallImgW, ProdGallColCount, FastBuy, CashBuy, FishBuy, OnlineBuy);
    END IF;
  END IF;
END;;
DELIMITER ;
