-- Products, their categories (pro_class, 3 characters of class_bh per level), attributes (pro_lbsxb, one
-- db_product column sx_<lbsx_value> each), class-attribute links (pro_lbsxb_fn; lbsx_id -1 = every attribute),
-- feature types (pro_tzfl, one column tz_<value> each, 100000 = off) and the legacy three-level classes.
-- Callers: manage/Product/*, manage/pages/lbsx_list, lbsxfn_list, fwxmlist, App_Code/sky.cs, DAL ProductClass, Productlist.
CREATE OR REPLACE TABLE db_product (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  aPNo VARCHAR(50) DEFAULT '', aPName VARCHAR(200) DEFAULT '',
  aPrice DECIMAL(18,2) NULL, aWPrice DECIMAL(18,2) NULL, aTyp VARCHAR(50) DEFAULT '',
  aPImage VARCHAR(200) DEFAULT '', aPImageS VARCHAR(200) DEFAULT '',
  aPBig VARCHAR(50) DEFAULT '', aPMid INT DEFAULT 0, aPSid INT DEFAULT 0,
  aProAtt1 VARCHAR(200) DEFAULT '', aProAtt2 VARCHAR(200) DEFAULT '', aProAtt3 VARCHAR(200) DEFAULT '',
  aProAtt4 VARCHAR(200) DEFAULT '', aProAtt5 VARCHAR(200) DEFAULT '', aProAtt6 VARCHAR(200) DEFAULT '',
  aProAtt7 VARCHAR(200) DEFAULT '', aProAtt8 VARCHAR(200) DEFAULT '', aProAtt9 VARCHAR(200) DEFAULT '',
  aProAtt10 VARCHAR(200) DEFAULT '', aProAttID INT DEFAULT 0,
  aPContent MEDIUMTEXT, aProVideo VARCHAR(200) DEFAULT '', aProTxt VARCHAR(200) DEFAULT '',
  aProKeyword1 VARCHAR(100) DEFAULT '', aProKeyword2 VARCHAR(100) DEFAULT '', aProKeyword3 VARCHAR(100) DEFAULT '',
  aPClickCount INT DEFAULT 0, aPDate DATETIME DEFAULT CURRENT_TIMESTAMP,
  aProisNew INT DEFAULT 0, aProisTj INT DEFAULT 0, aProisIndex INT DEFAULT 0, aProisLock INT DEFAULT 0,
  aProinstr VARCHAR(1000) DEFAULT '', aTitle VARCHAR(200) DEFAULT '', aKeywords VARCHAR(500) DEFAULT '',
  adescription VARCHAR(500) DEFAULT '', aorder INT NULL,
  tz_index INT NULL DEFAULT 100000
);
CREATE OR REPLACE TABLE pro_class (
  class_id INT AUTO_INCREMENT PRIMARY KEY,
  class_bh VARCHAR(30) NOT NULL UNIQUE,
  class_name VARCHAR(100) NOT NULL,
  class_order INT NOT NULL DEFAULT 9999,
  class_content VARCHAR(500) DEFAULT '',
  class_path VARCHAR(200) DEFAULT '',
  class_mrz INT NOT NULL DEFAULT 0,
  class_seo_title VARCHAR(200) DEFAULT '', class_seo_gjz VARCHAR(300) DEFAULT '', class_seo_wysm VARCHAR(300) DEFAULT '',
  class_date DATETIME DEFAULT CURRENT_TIMESTAMP
);
CREATE OR REPLACE TABLE pro_lbsxb (
  lbsx_id INT AUTO_INCREMENT PRIMARY KEY,
  lbsx_name VARCHAR(50) NOT NULL,
  lbsx_value VARCHAR(30) NOT NULL UNIQUE,
  lbsx_lb INT NOT NULL DEFAULT -1,
  lbsx_order INT NOT NULL DEFAULT 0,
  lbsx_yzbds VARCHAR(200) DEFAULT '',
  lbsx_tsxx VARCHAR(200) DEFAULT ''
);
CREATE OR REPLACE TABLE pro_lbsxb_fn (
  lbsxfn_id INT AUTO_INCREMENT PRIMARY KEY,
  lbsx_id INT NOT NULL,
  lbsxfn_lb VARCHAR(30) NOT NULL,
  lbsxfn_order INT NOT NULL DEFAULT 0
);
CREATE OR REPLACE TABLE pro_tzfl (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(50) NOT NULL,
  value VARCHAR(10) NOT NULL UNIQUE
);
-- 'index' drives the home page (xml/IndexPro.xml reads db_product.TZ_index).
INSERT INTO pro_tzfl (id, name, value) VALUES (1, '首页推荐', 'index');
CREATE OR REPLACE TABLE db_productclass (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  aClsname VARCHAR(100) DEFAULT '', aUrl VARCHAR(200) DEFAULT '', aContent VARCHAR(500) DEFAULT '',
  aCid INT NOT NULL DEFAULT -1,
  seoTitle VARCHAR(200) DEFAULT '', seoKey VARCHAR(300) DEFAULT '', seoDes VARCHAR(300) DEFAULT ''
);
CREATE OR REPLACE TABLE db_proatt (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  aProAtt1 VARCHAR(50) DEFAULT '', aProAtt2 VARCHAR(50) DEFAULT '', aProAtt3 VARCHAR(50) DEFAULT '',
  aProAtt4 VARCHAR(50) DEFAULT '', aProAtt5 VARCHAR(50) DEFAULT '', aProAtt6 VARCHAR(50) DEFAULT '',
  aProAtt7 VARCHAR(50) DEFAULT '', aProAtt8 VARCHAR(50) DEFAULT '', aProAtt9 VARCHAR(50) DEFAULT '',
  aProAtt10 VARCHAR(50) DEFAULT '', aCid INT NOT NULL
);
CREATE OR REPLACE VIEW V_BigPClass AS
  SELECT c.ID AS id, c.aClsname AS bigname, c.aUrl AS aurl, c.aContent AS acontent, c.seoTitle, c.seoKey, c.seoDes,
    a.aProAtt1 AS aproatt1, a.aProAtt2 AS aproatt2, a.aProAtt3 AS aproatt3, a.aProAtt4 AS aproatt4, a.aProAtt5 AS aproatt5,
    a.aProAtt6 AS aproatt6, a.aProAtt7 AS aproatt7, a.aProAtt8 AS aproatt8, a.aProAtt9 AS aproatt9, a.aProAtt10 AS aproatt10
  FROM db_productclass c JOIN db_proatt a ON a.aCid = c.ID;

DELIMITER //
-- Runs a statement built with a column name (DDL takes no parameters).
CREATE OR REPLACE PROCEDURE product_exec(IN stmt TEXT)
BEGIN
  SET @product_sql = stmt;
  PREPARE s FROM @product_sql; EXECUTE s; DEALLOCATE PREPARE s;
END//

-- ===== Categories (pro_class) =====
-- A page of classes in tree order; class_name is indented by 2 characters per level (the picker strips them).
CREATE OR REPLACE PROCEDURE PROC_SELECT_PORCLASS(IN NewPageIndex INT, IN PageSize INT, OUT Recordcount BIGINT)
BEGIN
  DECLARE skip INT DEFAULT (GREATEST(COALESCE(NewPageIndex, 1), 1) - 1) * PageSize;
  SELECT COUNT(*) INTO Recordcount FROM pro_class;
  SELECT c.class_id, c.class_mrz, c.class_bh,
    CONCAT(REPEAT('　', CHAR_LENGTH(c.class_bh) DIV 3 * 2 - 2), '├─', c.class_name) AS class_name,
    c.class_order, c.class_content, c.class_path, c.class_date
  FROM pro_class c ORDER BY c.class_bh LIMIT skip, PageSize;
END//

CREATE OR REPLACE PROCEDURE PROC_SELECT_PORCLASS_DG(IN class_id INT)
BEGIN
  SELECT c.* FROM pro_class c WHERE c.class_id = class_id;
END//

CREATE OR REPLACE PROCEDURE UP_pro_class_ADD(IN class_bh VARCHAR(30), IN class_mrz INT, IN class_path VARCHAR(200),
  IN class_content VARCHAR(500), IN class_order INT, IN class_name VARCHAR(100), IN class_seo_title VARCHAR(200),
  IN class_seo_gjz VARCHAR(300), IN class_seo_wysm VARCHAR(300))
BEGIN
  INSERT INTO pro_class (class_bh, class_mrz, class_path, class_content, class_order, class_name, class_seo_title, class_seo_gjz, class_seo_wysm)
    VALUES (class_bh, COALESCE(class_mrz, 0), COALESCE(class_path, ''), COALESCE(class_content, ''), COALESCE(class_order, 9999),
      class_name, COALESCE(class_seo_title, ''), COALESCE(class_seo_gjz, ''), COALESCE(class_seo_wysm, ''));
END//

-- The code (class_bh) never changes.
CREATE OR REPLACE PROCEDURE UP_pro_class_Update(IN class_id INT, IN class_mrz INT, IN class_path VARCHAR(200),
  IN class_content VARCHAR(500), IN class_order INT, IN class_name VARCHAR(100), IN class_seo_title VARCHAR(200),
  IN class_seo_gjz VARCHAR(300), IN class_seo_wysm VARCHAR(300))
BEGIN
  UPDATE pro_class c SET c.class_mrz = COALESCE(class_mrz, 0), c.class_path = COALESCE(class_path, ''),
    c.class_content = COALESCE(class_content, ''), c.class_order = COALESCE(class_order, 9999), c.class_name = class_name,
    c.class_seo_title = COALESCE(class_seo_title, ''), c.class_seo_gjz = COALESCE(class_seo_gjz, ''), c.class_seo_wysm = COALESCE(class_seo_wysm, '')
  WHERE c.class_id = class_id;
END//

-- Deletes the class with its subclasses and their attribute links.
CREATE OR REPLACE PROCEDURE PROC_PRO_CLASS_DEL(IN class_bh VARCHAR(30))
BEGIN
  IF CHAR_LENGTH(class_bh) >= 3 THEN
    DELETE FROM pro_lbsxb_fn WHERE lbsxfn_lb LIKE CONCAT(class_bh, '%');
    DELETE FROM pro_class WHERE pro_class.class_bh LIKE CONCAT(class_bh, '%');
  END IF;
END//

-- Children of pId for xml/proMenu.xml: '0' (or -1) = top level. Column 0 is class_bh.
CREATE OR REPLACE PROCEDURE spProductMenuXml(IN pId VARCHAR(50))
BEGIN
  SELECT c.class_bh, c.class_name, c.class_order, c.class_content, c.class_path, c.class_seo_title, c.class_seo_gjz, c.class_seo_wysm
  FROM pro_class c
  WHERE c.class_bh LIKE CONCAT(IF(pId IN ('0', '-1'), '', pId), '___')
  ORDER BY c.class_order, c.class_bh;
END//

-- ===== Attributes (pro_lbsxb) =====
-- All attributes; id = one; LBSX_BH = those a class (code) uses.
CREATE OR REPLACE PROCEDURE PROC_SELECT_PRO_LBSXB(IN LBSX_BH VARCHAR(30), IN id INT)
BEGIN
  SELECT a.* FROM pro_lbsxb a
  WHERE (id IS NULL OR a.lbsx_id = id)
    AND (LBSX_BH IS NULL OR EXISTS (SELECT 1 FROM pro_lbsxb_fn f WHERE f.lbsxfn_lb = LBSX_BH AND f.lbsx_id IN (-1, a.lbsx_id)))
  ORDER BY a.lbsx_order, a.lbsx_id;
END//

-- Adds the attribute and its db_product column sx_<value>; refused for a used name or value (the page's 已经存在!).
CREATE OR REPLACE PROCEDURE UP_pro_lbsxb_ADD(IN lbsx_name VARCHAR(50), IN lbsx_value VARCHAR(30), IN lbsx_lb INT,
  IN lbsx_order INT, IN lbsx_yzbds VARCHAR(200), IN lbsx_tsxx VARCHAR(200))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM pro_lbsxb a WHERE a.lbsx_value = lbsx_value OR a.lbsx_name = lbsx_name) THEN
    CALL product_exec(CONCAT('ALTER TABLE db_product ADD COLUMN IF NOT EXISTS sx_', lbsx_value, ' VARCHAR(100) DEFAULT ''''')); 
    INSERT INTO pro_lbsxb (lbsx_name, lbsx_value, lbsx_lb, lbsx_order, lbsx_yzbds, lbsx_tsxx)
      VALUES (lbsx_name, lbsx_value, COALESCE(lbsx_lb, -1), COALESCE(lbsx_order, 0), COALESCE(lbsx_yzbds, ''), COALESCE(lbsx_tsxx, ''));
  END IF;
END//

-- lbsx_value is not changed (it names the column); refused for a used name (the page's 已经存在!).
CREATE OR REPLACE PROCEDURE UP_pro_lbsxb_Update(IN lbsx_id INT, IN lbsx_name VARCHAR(50), IN lbsx_value VARCHAR(30),
  IN lbsx_lb INT, IN lbsx_order INT, IN lbsx_yzbds VARCHAR(200), IN lbsx_tsxx VARCHAR(200))
BEGIN
  UPDATE pro_lbsxb a SET a.lbsx_name = lbsx_name, a.lbsx_lb = COALESCE(lbsx_lb, -1), a.lbsx_order = COALESCE(lbsx_order, 0),
    a.lbsx_yzbds = COALESCE(lbsx_yzbds, ''), a.lbsx_tsxx = COALESCE(lbsx_tsxx, '')
  WHERE a.lbsx_id = lbsx_id
    AND NOT EXISTS (SELECT 1 FROM pro_lbsxb o WHERE o.lbsx_name = lbsx_name AND o.lbsx_id <> lbsx_id);
END//

-- Removes the attribute, its links and its column.
CREATE OR REPLACE PROCEDURE PROC_PRO_LBSXB_DEL(IN id INT)
BEGIN
  DECLARE v VARCHAR(30) DEFAULT (SELECT a.lbsx_value FROM pro_lbsxb a WHERE a.lbsx_id = id);
  IF v IS NOT NULL THEN
    CALL product_exec(CONCAT('ALTER TABLE db_product DROP COLUMN IF EXISTS sx_', v));
    DELETE FROM pro_lbsxb_fn WHERE lbsx_id = id;
    DELETE FROM pro_lbsxb WHERE lbsx_id = id;
  END IF;
END//

-- ===== Class-attribute links (pro_lbsxb_fn) =====
CREATE OR REPLACE PROCEDURE PROC_PRO_LBSXB_FN_INSERT(IN lbsx_id INT, IN lbsxfn_lb VARCHAR(30))
BEGIN
  INSERT INTO pro_lbsxb_fn (lbsx_id, lbsxfn_lb, lbsxfn_order)
    VALUES (lbsx_id, lbsxfn_lb, COALESCE((SELECT a.lbsx_order FROM pro_lbsxb a WHERE a.lbsx_id = lbsx_id), 0));
END//

-- lbsxfn_lb: the class's links, column 0 lbsx_id, in the order PROC_SELECT_PRO_LBSXB lists attributes; LBSXFN_ID: one link.
CREATE OR REPLACE PROCEDURE PROC_PRO_LBSXB_FN_SELECT(IN lbsxfn_lb VARCHAR(30), IN LBSXFN_ID INT)
BEGIN
  SELECT f.lbsx_id, f.lbsxfn_id, f.lbsxfn_lb, f.lbsxfn_order FROM pro_lbsxb_fn f LEFT JOIN pro_lbsxb a ON a.lbsx_id = f.lbsx_id
  WHERE f.lbsxfn_lb = lbsxfn_lb OR f.lbsxfn_id = LBSXFN_ID
  ORDER BY a.lbsx_order, a.lbsx_id;
END//

-- The class goes back to every attribute: its links become the single -1 link.
CREATE OR REPLACE PROCEDURE PROC_PRO_LBSXB_FN_UPDATE_M(IN lbsxfn_lb VARCHAR(30))
BEGIN
  DELETE FROM pro_lbsxb_fn WHERE pro_lbsxb_fn.lbsxfn_lb = lbsxfn_lb;
  INSERT INTO pro_lbsxb_fn (lbsx_id, lbsxfn_lb) VALUES (-1, lbsxfn_lb);
END//

CREATE OR REPLACE PROCEDURE PROC_PRO_LBSXB_FN_DELETE(IN lbsxfn_lb VARCHAR(30), IN LBSXFN_ID INT)
BEGIN
  DELETE FROM pro_lbsxb_fn WHERE pro_lbsxb_fn.lbsxfn_lb = lbsxfn_lb OR pro_lbsxb_fn.lbsxfn_id = LBSXFN_ID;
END//

-- lbsx_id: comma-separated attribute ids to unlink from the class.
CREATE OR REPLACE PROCEDURE PROC_PRO_LBSXB_FN_DELETE_ALL(IN lbsxfn_lb VARCHAR(30), IN lbsx_id VARCHAR(1000))
BEGIN
  DELETE FROM pro_lbsxb_fn WHERE pro_lbsxb_fn.lbsxfn_lb = lbsxfn_lb AND FIND_IN_SET(pro_lbsxb_fn.lbsx_id, lbsx_id);
END//

CREATE OR REPLACE PROCEDURE PROC_PRO_LBSXB_FN_UPDATE(IN lbsxfn_id INT, IN lbsxfn_order INT)
BEGIN
  UPDATE pro_lbsxb_fn f SET f.lbsxfn_order = lbsxfn_order WHERE f.lbsxfn_id = lbsxfn_id AND lbsxfn_order IS NOT NULL;
END//

-- Every link (or those of class code LBSX_BH) with class and attribute names.
CREATE OR REPLACE PROCEDURE PROC_SELECT_PRO_LBSXB_FN(IN LBSX_BH VARCHAR(30))
BEGIN
  SELECT f.lbsxfn_id AS LBSXFN_ID, f.lbsxfn_order AS lbsxFN_order, f.lbsxfn_lb, c.class_name,
    COALESCE(a.lbsx_name, '全部属性') AS lbsx_name
  FROM pro_lbsxb_fn f LEFT JOIN pro_class c ON c.class_bh = f.lbsxfn_lb LEFT JOIN pro_lbsxb a ON a.lbsx_id = f.lbsx_id
  WHERE LBSX_BH IS NULL OR f.lbsxfn_lb = LBSX_BH
  ORDER BY f.lbsxfn_lb, f.lbsxfn_order, f.lbsxfn_id;
END//

-- Attributes a product of class lbsxfn_bh has: the linked ones, or all with the -1 link.
CREATE OR REPLACE PROCEDURE PRO_LBSXB_FN_SELECT_ALL(IN lbsxfn_bh VARCHAR(30))
BEGIN
  SELECT a.lbsx_id, a.lbsx_name, a.lbsx_value, a.lbsx_yzbds, a.lbsx_tsxx, MIN(f.lbsxfn_order) AS lbsxfn_order
  FROM pro_lbsxb a JOIN pro_lbsxb_fn f ON f.lbsx_id IN (-1, a.lbsx_id) AND f.lbsxfn_lb = lbsxfn_bh
  GROUP BY a.lbsx_id, a.lbsx_name, a.lbsx_value, a.lbsx_yzbds, a.lbsx_tsxx
  ORDER BY MIN(IF(f.lbsx_id = -1, a.lbsx_order, f.lbsxfn_order)), a.lbsx_id;
END//

-- ===== Feature types (pro_tzfl) =====
CREATE OR REPLACE PROCEDURE PROC_PRO_SELECT_TZFL(IN id INT)
BEGIN
  SELECT t.id, t.name, t.value FROM pro_tzfl t WHERE id IS NULL OR t.id = id ORDER BY t.id;
END//

-- Adds the type and its db_product column tz_<value> (100000 = off); refused for a used value (FWXMAdd's 已经存在!).
CREATE OR REPLACE PROCEDURE PROC_PRO_ADD_TZFL(IN name VARCHAR(50), IN value VARCHAR(10))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM pro_tzfl t WHERE t.value = value) THEN
    CALL product_exec(CONCAT('ALTER TABLE db_product ADD COLUMN IF NOT EXISTS tz_', value, ' INT NULL DEFAULT 100000'));
    INSERT INTO pro_tzfl (name, value) VALUES (name, value);
  END IF;
END//

CREATE OR REPLACE PROCEDURE PROC_PRO_TZFL_UPDATE(IN id INT, IN name VARCHAR(50))
BEGIN
  UPDATE pro_tzfl t SET t.name = name WHERE t.id = id;
END//

-- Removes the type and its column.
CREATE OR REPLACE PROCEDURE PROC_PRO_TZFL_DEL(IN id INT)
BEGIN
  DECLARE v VARCHAR(10) DEFAULT (SELECT t.value FROM pro_tzfl t WHERE t.id = id);
  IF v IS NOT NULL THEN
    CALL product_exec(CONCAT('ALTER TABLE db_product DROP COLUMN IF EXISTS tz_', v));
    DELETE FROM pro_tzfl WHERE pro_tzfl.id = id;
  END IF;
END//

-- ===== Products (db_product) =====
-- Filters of the admin list: key in name or number, type = a feature column tz_<value> that is on ('' = none).
CREATE OR REPLACE PROCEDURE product_where(IN `key` VARCHAR(100), IN type VARCHAR(20), OUT w TEXT)
BEGIN
  SET w = CONCAT(' WHERE (p.aPName LIKE CONCAT(''%'', ?, ''%'') OR p.aPNo LIKE CONCAT(''%'', ?, ''%''))',
    IF(type REGEXP '^tz_[A-Za-z0-9_]+$', CONCAT(' AND p.', type, ' <> 100000'), ''));
END//

-- A page of products, newest first, with their class name (catalogId and feature are not used: 0 and '0').
CREATE OR REPLACE PROCEDURE Get_Product(IN NewPageIndex INT, IN PageSize INT, IN catalogId INT, IN feature VARCHAR(20),
  IN `key` VARCHAR(100), IN type VARCHAR(20), OUT Recordcount BIGINT)
BEGIN
  CALL product_where(`key`, type, @product_w);
  SET @product_sql = CONCAT('SELECT p.*, c.class_name FROM db_product p LEFT JOIN pro_class c ON c.class_bh = p.aPBig', @product_w,
    ' ORDER BY p.ID DESC LIMIT ', (GREATEST(COALESCE(NewPageIndex, 1), 1) - 1) * PageSize, ', ', PageSize),
    @product_key = COALESCE(`key`, '');
  PREPARE s FROM @product_sql; EXECUTE s USING @product_key, @product_key; DEALLOCATE PREPARE s;
END//

CREATE OR REPLACE PROCEDURE Get_ProductCount(IN catalogId INT, IN feature VARCHAR(20), IN type VARCHAR(20), IN `key` VARCHAR(100))
BEGIN
  CALL product_where(`key`, type, @product_w);
  SET @product_sql = CONCAT('SELECT COUNT(*) FROM db_product p', @product_w), @product_key = COALESCE(`key`, '');
  PREPARE s FROM @product_sql; EXECUTE s USING @product_key, @product_key; DEALLOCATE PREPARE s;
END//

-- Bulk action on the products chgStr (ids joined by commas): target '0' deletes them, aProisLock or aProisIndex is set to vl.
CREATE OR REPLACE PROCEDURE spProductFunc(IN vl INT, IN chgStr VARCHAR(4000), IN target VARCHAR(20), OUT Recordcount BIGINT)
BEGIN
  IF target = '0' THEN
    DELETE FROM db_product WHERE FIND_IN_SET(ID, chgStr);
  ELSEIF target = 'aProisLock' THEN
    UPDATE db_product SET aProisLock = vl WHERE FIND_IN_SET(ID, chgStr);
  ELSEIF target = 'aProisIndex' THEN
    UPDATE db_product SET aProisIndex = vl WHERE FIND_IN_SET(ID, chgStr);
  END IF;
  SET Recordcount = ROW_COUNT();
END//

-- Unlocked products whose feature column type (tz_<value>) is on, by its sort value (xml/<value>.xml).
CREATE OR REPLACE PROCEDURE Get_ProductTzfl(IN type VARCHAR(20))
BEGIN
  IF type REGEXP '^tz_[A-Za-z0-9_]+$' THEN
    CALL product_exec(CONCAT('SELECT ID, aPName, aPImageS, aPNo, aPrice, aPDate, ', type, ', aProinstr FROM db_product WHERE ', type,
      ' <> 100000 AND aProisLock = 0 ORDER BY ', type));
  END IF;
END//

-- ===== Legacy three-level classes (db_productclass): children of Type (-1 = top level) =====
CREATE OR REPLACE PROCEDURE Get_Proclasslist(IN NewPageIndex INT, IN PageSize INT, OUT Recordcount BIGINT, IN Type INT)
BEGIN
  DECLARE skip INT DEFAULT (GREATEST(COALESCE(NewPageIndex, 1), 1) - 1) * PageSize;
  SELECT COUNT(*) INTO Recordcount FROM db_productclass c WHERE c.aCid = Type;
  SELECT c.* FROM db_productclass c WHERE c.aCid = Type ORDER BY c.ID LIMIT skip, PageSize;
END//
DELIMITER ;
