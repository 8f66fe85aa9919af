-- Shipping fees (SqlServerTask/src/carriage.cs; pages manage/set/carriage, carriageMod).
CREATE OR REPLACE TABLE web_carriage (
  id INT AUTO_INCREMENT PRIMARY KEY,
  area VARCHAR(100) NOT NULL,
  money DECIMAL(10,2) NOT NULL DEFAULT 0,
  remark VARCHAR(200) NOT NULL DEFAULT '',
  isChk TINYINT(1) NOT NULL DEFAULT 0
);

DELIMITER //
-- @bkId: the new id, or 0 (no row) when the area is missing.
CREATE OR REPLACE PROCEDURE spCarriageAdd(IN area VARCHAR(100), IN money DECIMAL(10,2), IN remark VARCHAR(200), OUT bkId INT)
BEGIN
  INSERT INTO web_carriage (area, money, remark)
    SELECT area, COALESCE(money, 0), COALESCE(remark, '') FROM DUAL WHERE area IS NOT NULL;
  SET bkId = IF(ROW_COUNT() > 0, LAST_INSERT_ID(), 0);
END//

CREATE OR REPLACE PROCEDURE spCarriageMng()
BEGIN
  SELECT id, area, money, remark, isChk FROM web_carriage ORDER BY id;
END//

CREATE OR REPLACE PROCEDURE spCarriageGet(IN id INT)
BEGIN
  SELECT c.area, c.money, c.remark, c.isChk FROM web_carriage c WHERE c.id = id;
END//

-- A missing area (left empty on the page) keeps the old one.
CREATE OR REPLACE PROCEDURE spCarriageUpdate(IN id INT, IN area VARCHAR(100), IN money DECIMAL(10,2), IN remark VARCHAR(200), OUT bkId INT)
BEGIN
  UPDATE web_carriage c SET c.area = COALESCE(area, c.area), c.money = COALESCE(money, 0), c.remark = COALESCE(remark, '')
  WHERE c.id = id;
  SET bkId = 1;
END//
DELIMITER ;
