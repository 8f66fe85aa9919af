-- Currencies and exchange rates (SqlServerTask/src/exchangeRate.cs; pages manage/Product/exchangeRate,
-- exchangeRateMod; xml/exchangeRate.xml; the product pages read the default row through xslParam).
CREATE OR REPLACE TABLE web_exchangeRate (
  id INT AUTO_INCREMENT PRIMARY KEY,
  currency VARCHAR(50) NOT NULL,
  rate DECIMAL(18,6) NOT NULL DEFAULT 0,
  sign VARCHAR(10) NOT NULL DEFAULT '',
  isDefault TINYINT(1) NOT NULL DEFAULT 0
);
INSERT INTO web_exchangeRate (id, currency, rate, sign, isDefault) VALUES (1, '人民币', 1, '￥', 1);

DELIMITER //
-- @bkId: the new id, or 0 (no row) when the currency name is missing.
CREATE OR REPLACE PROCEDURE spExchangeRateAdd(IN currency VARCHAR(50), IN rate DECIMAL(18,6), IN sign VARCHAR(10), OUT bkId INT)
BEGIN
  INSERT INTO web_exchangeRate (currency, rate, sign)
    SELECT currency, COALESCE(rate, 0), COALESCE(sign, '') FROM DUAL WHERE currency IS NOT NULL;
  SET bkId = IF(ROW_COUNT() > 0, LAST_INSERT_ID(), 0);
END//

CREATE OR REPLACE PROCEDURE spExchangeRateMng()
BEGIN
  SELECT id, currency, rate, sign, isDefault FROM web_exchangeRate ORDER BY id;
END//

CREATE OR REPLACE PROCEDURE spExchangeRateGet(IN id INT)
BEGIN
  SELECT e.currency, e.rate, e.sign, e.isDefault FROM web_exchangeRate e WHERE e.id = id;
END//

CREATE OR REPLACE PROCEDURE spExchangeRateGetDefault()
BEGIN
  SELECT id, currency, rate, sign, isDefault FROM web_exchangeRate WHERE isDefault = 1 ORDER BY id LIMIT 1;
END//

-- A missing currency name (left empty on the page) keeps the old one.
CREATE OR REPLACE PROCEDURE spExchangeRateUpdate(IN id INT, IN currency VARCHAR(50), IN rate DECIMAL(18,6), IN sign VARCHAR(10), OUT bkId INT)
BEGIN
  UPDATE web_exchangeRate e SET e.currency = COALESCE(currency, e.currency), e.rate = COALESCE(rate, 0), e.sign = COALESCE(sign, '')
  WHERE e.id = id;
  SET bkId = 1;
END//
DELIMITER ;
