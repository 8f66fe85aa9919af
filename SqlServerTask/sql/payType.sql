-- Payment methods (SqlServerTask/src/payType.cs; pages manage/set/payType, payTypeMod; xml/PayType.xml).
CREATE OR REPLACE TABLE web_payType (
  id INT AUTO_INCREMENT PRIMARY KEY,
  payName VARCHAR(100) NOT NULL,
  payAccount VARCHAR(100) NOT NULL DEFAULT '',
  payKey VARCHAR(200) NOT NULL DEFAULT '',
  commission DECIMAL(10,4) NOT NULL DEFAULT 0,
  payCode VARCHAR(50) NOT NULL DEFAULT '',
  isUse TINYINT(1) NOT NULL DEFAULT 0
);

DELIMITER //
-- @bkId: the new id, or 0 (no row) when the name is missing.
CREATE OR REPLACE PROCEDURE spPayTypeAdd(IN payName VARCHAR(100), IN payAccount VARCHAR(100), IN payKey VARCHAR(200),
  IN commission DECIMAL(10,4), IN payCode VARCHAR(50), IN isUse TINYINT(1), OUT bkId INT)
BEGIN
  INSERT INTO web_payType (payName, payAccount, payKey, commission, payCode, isUse)
    SELECT payName, COALESCE(payAccount, ''), COALESCE(payKey, ''), COALESCE(commission, 0), COALESCE(payCode, ''), COALESCE(isUse, 0)
    FROM DUAL WHERE payName IS NOT NULL;
  SET bkId = IF(ROW_COUNT() > 0, LAST_INSERT_ID(), 0);
END//

CREATE OR REPLACE PROCEDURE spPayTypeMng()
BEGIN
  SELECT id, payName, payAccount, payKey, commission, payCode, isUse FROM web_payType ORDER BY id;
END//

CREATE OR REPLACE PROCEDURE spPayTypeGet(IN id INT)
BEGIN
  SELECT p.payName, p.payAccount, p.payKey, p.commission, p.payCode, p.isUse FROM web_payType p WHERE p.id = id;
END//

-- The enabled methods, for xml/PayType.xml.
CREATE OR REPLACE PROCEDURE spPayTypeUse()
BEGIN
  SELECT id, payName, payAccount, payKey, payCode, commission FROM web_payType WHERE isUse = 1 ORDER BY id;
END//

-- A missing name or account (left empty on the page) keeps the old one.
CREATE OR REPLACE PROCEDURE spPayTypeUpdate(IN id INT, IN payName VARCHAR(100), IN payAccount VARCHAR(100), IN payKey VARCHAR(200),
  IN commission DECIMAL(10,4), IN payCode VARCHAR(50), IN isUse TINYINT(1), OUT bkId INT)
BEGIN
  UPDATE web_payType p SET p.payName = COALESCE(payName, p.payName), p.payAccount = COALESCE(payAccount, p.payAccount),
    p.payKey = COALESCE(payKey, ''), p.commission = COALESCE(commission, 0), p.payCode = COALESCE(payCode, ''), p.isUse = COALESCE(isUse, 0)
  WHERE p.id = id;
  SET bkId = 1;
END//

-- The method with code payCode (the newest when several share it): name, account, key, code, in this order.
CREATE OR REPLACE PROCEDURE spPayCodeGet(IN payCode VARCHAR(50))
BEGIN
  SELECT p.payName, p.payAccount, p.payKey, p.payCode FROM web_payType p WHERE p.payCode = payCode ORDER BY p.id DESC;
END//
DELIMITER ;
