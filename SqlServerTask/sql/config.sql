-- Site settings (SqlServerTask/src/config.cs; page manage/config): one row, id 0, seeded as xml/config.xml.
CREATE OR REPLACE TABLE web_config (
  id INT PRIMARY KEY,
  titleBegin VARCHAR(200) NOT NULL DEFAULT '',
  titleEnd VARCHAR(200) NOT NULL DEFAULT '',
  titleDefault VARCHAR(200) NOT NULL DEFAULT '',
  keyDefault VARCHAR(240) NOT NULL DEFAULT '',
  desDefault VARCHAR(200) NOT NULL DEFAULT '',
  proSmlPicWidth SMALLINT NOT NULL DEFAULT 0,
  proSmlPicHeight SMALLINT NOT NULL DEFAULT 0,
  proBigPicWidth SMALLINT NOT NULL DEFAULT 0,
  proBigPicHeight SMALLINT NOT NULL DEFAULT 0
);
INSERT INTO web_config VALUES (0, '', ' - 网上商城', '网上商城', '商城,产品', '网上商城', 120, 90, 400, 300);

DELIMITER //
CREATE OR REPLACE PROCEDURE spConfigGet(IN id INT)
BEGIN
  SELECT c.titleBegin, c.titleEnd, c.titleDefault, c.keyDefault, c.desDefault,
         c.proSmlPicWidth, c.proSmlPicHeight, c.proBigPicWidth, c.proBigPicHeight
    FROM web_config c WHERE c.id = id;
END//

CREATE OR REPLACE PROCEDURE spConfigUpdate(IN id INT, IN titleBegin VARCHAR(200), IN titleEnd VARCHAR(200),
  IN titleDefault VARCHAR(200), IN keyDefault VARCHAR(240), IN desDefault VARCHAR(200), IN proSmlPicWidth SMALLINT,
  IN proSmlPicHeight SMALLINT, IN proBigPicWidth SMALLINT, IN proBigPicHeight SMALLINT)
BEGIN
  UPDATE web_config c SET c.titleBegin = COALESCE(titleBegin, ''), c.titleEnd = COALESCE(titleEnd, ''),
    c.titleDefault = COALESCE(titleDefault, ''), c.keyDefault = COALESCE(keyDefault, ''), c.desDefault = COALESCE(desDefault, ''),
    c.proSmlPicWidth = proSmlPicWidth, c.proSmlPicHeight = proSmlPicHeight,
    c.proBigPicWidth = proBigPicWidth, c.proBigPicHeight = proBigPicHeight
  WHERE c.id = id;
END//
DELIMITER ;
