-- Front catalogue (SqlServerTask/src/Productlist.cs getXmlList/getXmlFeature/getXmlSch/getXmlDetail/getCatalogId;
-- pages products/*.aspx, cn/pubControl/xslProduct*.ascx). Locked products (aProisLock 1) are not shown.
DELIMITER //
-- One <db_product> element: product id with its class name (a function, so this file does not need product.sql loaded first).
CREATE OR REPLACE FUNCTION productRow(id INT) RETURNS TEXT READS SQL DATA
  RETURN (SELECT CONCAT('<db_product><ID>', p.ID, '</ID><aPNo>', xmlText(p.aPNo), '</aPNo><aPName>', xmlText(p.aPName),
      '</aPName><aPrice>', COALESCE(p.aPrice, ''), '</aPrice><aWPrice>', COALESCE(p.aWPrice, ''), '</aWPrice><aPBig>',
      xmlText(p.aPBig), '</aPBig><class_name>', xmlText(c.class_name), '</class_name><aPImageS>', xmlText(p.aPImageS),
      '</aPImageS><aPImage>', xmlText(p.aPImage), '</aPImage><aProinstr>', xmlText(p.aProinstr), '</aProinstr><aPContent>',
      xmlText(p.aPContent), '</aPContent><aProVideo>', xmlText(p.aProVideo), '</aProVideo><aProTxt>', xmlText(p.aProTxt),
      '</aProTxt><aPClickCount>', p.aPClickCount, '</aPClickCount><aTitle>', xmlText(p.aTitle), '</aTitle><aKeywords>',
      xmlText(p.aKeywords), '</aKeywords><adescription>', xmlText(p.adescription), '</adescription><aPDate>', p.aPDate,
      '</aPDate></db_product>')
    FROM db_product p LEFT JOIN pro_class c ON c.class_bh = p.aPBig WHERE p.ID = id)//

-- Products of class bigId and its subclasses ('0' = all).
CREATE OR REPLACE PROCEDURE spProductXmlList(IN bigId VARCHAR(50))
BEGIN
  SELECT productRow(p.ID) AS XML_F52E2B61 FROM db_product p
  WHERE p.aProisLock = 0 AND (bigId = '0' OR p.aPBig LIKE CONCAT(bigId, '%')) ORDER BY p.aorder, p.ID DESC;
END//

-- Every product (products/products.aspx).
CREATE OR REPLACE PROCEDURE spProductIndexList()
BEGIN
  SELECT productRow(p.ID) AS XML_F52E2B61 FROM db_product p WHERE p.aProisLock = 0 ORDER BY p.aorder, p.ID DESC;
END//

-- Products whose feature column tz_<typ> is on, by its sort value; an unknown feature gives none.
CREATE OR REPLACE PROCEDURE spProductXmlFeature(IN typ VARCHAR(10))
BEGIN
  IF EXISTS (SELECT 1 FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = 'db_product'
      AND COLUMN_NAME = CONCAT('tz_', typ)) THEN
    CALL product_exec(CONCAT('SELECT productRow(p.ID) AS XML_F52E2B61 FROM db_product p WHERE p.aProisLock = 0 AND p.tz_', typ,
      ' <> 100000 ORDER BY p.tz_', typ, ', p.ID DESC'));
  ELSE
    SELECT '' AS XML_F52E2B61 FROM DUAL WHERE 0;
  END IF;
END//

-- Products whose name, number or keywords hold key, in class catalog ('0' = all); age and price are not used.
CREATE OR REPLACE PROCEDURE spProductXmlSch(IN `key` VARCHAR(20), IN catalog VARCHAR(20), IN age VARCHAR(50), IN price VARCHAR(50))
BEGIN
  SELECT productRow(p.ID) AS XML_F52E2B61 FROM db_product p
  WHERE p.aProisLock = 0 AND CONCAT_WS(' ', p.aPName, p.aPNo, p.aProKeyword1, p.aProKeyword2, p.aProKeyword3) LIKE CONCAT('%', `key`, '%')
    AND (COALESCE(catalog, '0') IN ('', '0') OR p.aPBig LIKE CONCAT(catalog, '%'))
  ORDER BY p.aorder, p.ID DESC;
END//

-- One product; reading it counts one view.
CREATE OR REPLACE PROCEDURE spProductXmlDetail(IN id INT)
BEGIN
  UPDATE db_product p SET p.aPClickCount = p.aPClickCount + 1 WHERE p.ID = id AND p.aProisLock = 0;
  SELECT productRow(p.ID) AS XML_F52E2B61 FROM db_product p WHERE p.ID = id AND p.aProisLock = 0;
END//

-- The product's class code as a number (Db_Product.aPBig is an int); -1 when there is no such product.
CREATE OR REPLACE PROCEDURE spProductGetCId(IN id INT)
BEGIN
  SELECT COALESCE(MAX(CAST(p.aPBig AS SIGNED)), -1) AS aPBig FROM db_product p WHERE p.ID = id;
END//
DELIMITER ;
