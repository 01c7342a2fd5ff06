-- site search (RAD.Finder.SearchAll): products, pages, news and articles whose text holds the value, one result set each
DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_Finder_Product(OperationType INT, Lang INT, ShopID INT, Value NVARCHAR(300))
BEGIN
  DECLARE v NVARCHAR(302) DEFAULT CONCAT('%', Value, '%');
  IF OperationType = 1 THEN
    SELECT p.ProductID, p.Name, p.Category FROM TProduct p WHERE p.Lang = Lang AND p.ShopID = ShopID AND p.Active = 1
      AND (p.Name LIKE v OR p.PCode LIKE v OR p.SmallDesc LIKE v) ORDER BY p.Priority, p.ProductID DESC;
    SELECT g.MenuID AS MenuId, g.Title, g.PName FROM TPage g WHERE g.Lang = Lang AND g.ShopID = ShopID AND g.MenuID > 0
      AND (g.Title LIKE v OR g.Body LIKE v) ORDER BY g.Id;
    SELECT n.NewsID, n.Title, n.SmallDesc FROM TNews n WHERE n.Lang = Lang AND n.ShopID = ShopID AND n.Status = 1
      AND (n.Title LIKE v OR n.SmallDesc LIKE v OR n.Comment LIKE v) ORDER BY n.NewsID DESC;
    SELECT a.NewsID, a.Title, a.SmallDesc FROM TArticles a WHERE a.Lang = Lang AND a.ShopID = ShopID AND a.Status = 1
      AND (a.Title LIKE v OR a.SmallDesc LIKE v OR a.Comment LIKE v) ORDER BY a.NewsID DESC;
  END IF;
END;;
DELIMITER ;
