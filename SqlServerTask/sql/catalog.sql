-- Catalog tree (SqlServerTask/src/function.cs; the catalog pages and the admin menu).
-- Roots: 1 content pages, 2 news, 4 links and ads (14 friend links, 15 home ads), 28 video.
CREATE OR REPLACE TABLE web_catalog (
  id INT AUTO_INCREMENT PRIMARY KEY,
  pId INT NOT NULL DEFAULT 0,
  catalogName VARCHAR(200) NOT NULL DEFAULT '',
  remark VARCHAR(100) NOT NULL DEFAULT ''
);
INSERT IGNORE INTO web_catalog (id, pId, catalogName) VALUES
  (1, 0, '内容页'), (2, 0, '新闻'), (4, 0, '链接广告'), (14, 4, '友情链接'), (15, 4, '首页广告'), (28, 0, '视频');
ALTER TABLE web_catalog AUTO_INCREMENT = 100;

DELIMITER //
-- Children of pId in table tbName (only web_catalog is passed); topNum 0 = all, n > 0 = the first n.
CREATE OR REPLACE PROCEDURE spCatalogShow(IN pId INT, IN tbName VARCHAR(20), IN topNum INT)
BEGIN
  SET @sql = CONCAT('SELECT id, catalogName, remark FROM ', COALESCE(tbName, 'web_catalog'), ' WHERE pId = ? ORDER BY id',
    IF(COALESCE(topNum, 0) > 0, CONCAT(' LIMIT ', topNum), ''));
  SET @pId = pId;
  PREPARE s FROM @sql; EXECUTE s USING @pId; DEALLOCATE PREPARE s;
END//

-- Add, rename and delete take tbName too, but web_catalog is the only catalog table.
CREATE OR REPLACE PROCEDURE spCatalogAdd(IN pId INT, IN clsName VARCHAR(200), IN remark VARCHAR(100), IN tbName VARCHAR(20))
BEGIN
  INSERT INTO web_catalog (pId, catalogName, remark) VALUES (pId, clsName, COALESCE(remark, ''));
END//

CREATE OR REPLACE PROCEDURE spCatalogMod(IN id INT, IN clsName VARCHAR(200), IN remark VARCHAR(100), IN tbName VARCHAR(20))
BEGIN
  UPDATE web_catalog c SET c.catalogName = clsName, c.remark = COALESCE(remark, '') WHERE c.id = id;
END//

CREATE OR REPLACE PROCEDURE spCatalogDel(IN id INT, IN tbName VARCHAR(20))
BEGIN
  DELETE FROM web_catalog WHERE web_catalog.id = id;
END//
DELIMITER ;
