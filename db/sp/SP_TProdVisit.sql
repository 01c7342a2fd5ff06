-- visits of each product (RAD.ProdVisit)
CREATE TABLE IF NOT EXISTS TProdVisit (ProductID BIGINT PRIMARY KEY, VisitCount INT DEFAULT 0);

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SP_TProdVisit(OperationType INT, ProductID BIGINT)
BEGIN
  IF OperationType = 1 THEN
    INSERT INTO TProdVisit (ProductID, VisitCount) VALUES (ProductID, 1) ON DUPLICATE KEY UPDATE VisitCount = VisitCount + 1;
    SELECT v.ProductID, v.VisitCount FROM TProdVisit v WHERE v.ProductID = ProductID;
  END IF;
END;;
DELIMITER ;
