-- Links and ads (SqlServerTask/src/adLink.cs; pages manage/link/mng, add, mod and cn/link/linkList).
-- type: txt, pic or flash; pId: a catalog under 4 (14 friend links page, 15 home ads); a new link is shown (state 1).
CREATE OR REPLACE TABLE web_adLink (
  id INT AUTO_INCREMENT PRIMARY KEY,
  type VARCHAR(10) NOT NULL DEFAULT '',
  text VARCHAR(200),
  link VARCHAR(500),
  filePth VARCHAR(200),
  width SMALLINT NOT NULL DEFAULT 0,
  height SMALLINT NOT NULL DEFAULT 0,
  pId INT NOT NULL DEFAULT 0,
  sort INT NOT NULL DEFAULT 999999,
  remark VARCHAR(500),
  addTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  clickNum BIGINT NOT NULL DEFAULT 0,
  state TINYINT(1) NOT NULL DEFAULT 1
);

DELIMITER //
-- @bkId: the new id, or 0 when pId is no catalog (none chosen).
CREATE OR REPLACE PROCEDURE spadLinkAdd(IN type VARCHAR(10), IN text VARCHAR(200), IN link VARCHAR(500), IN filePth VARCHAR(200),
  IN width SMALLINT, IN height SMALLINT, IN pId INT, IN sort INT, IN remark VARCHAR(500), OUT bkId INT)
BEGIN
  SET bkId = 0;
  IF EXISTS (SELECT 1 FROM web_catalog c WHERE c.id = pId) THEN
    INSERT INTO web_adLink (type, text, link, filePth, width, height, pId, sort, remark)
      VALUES (COALESCE(type, ''), text, link, filePth, COALESCE(width, 0), COALESCE(height, 0), pId, COALESCE(sort, 999999), remark);
    SET bkId = LAST_INSERT_ID();
  END IF;
END//

-- @bkId: 1 changed, 0 when the id or the catalog does not exist.
CREATE OR REPLACE PROCEDURE spadLinkMod(IN id INT, IN type VARCHAR(10), IN text VARCHAR(200), IN link VARCHAR(500), IN filePth VARCHAR(200),
  IN width SMALLINT, IN height SMALLINT, IN pId INT, IN sort INT, IN remark VARCHAR(500), OUT bkId INT)
BEGIN
  SET bkId = 0;
  IF EXISTS (SELECT 1 FROM web_adLink a WHERE a.id = id) AND EXISTS (SELECT 1 FROM web_catalog c WHERE c.id = pId) THEN
    UPDATE web_adLink a SET a.type = COALESCE(type, ''), a.text = text, a.link = link, a.filePth = filePth, a.width = COALESCE(width, 0),
      a.height = COALESCE(height, 0), a.pId = pId, a.sort = COALESCE(sort, 999999), a.remark = remark WHERE a.id = id;
    SET bkId = 1;
  END IF;
END//

CREATE OR REPLACE PROCEDURE spadLinkGet(IN id INT)
BEGIN
  SELECT a.* FROM web_adLink a WHERE a.id = id;
END//

-- delStr, chgStr: ids joined by commas.
CREATE OR REPLACE PROCEDURE spadLinkDelMulti(IN delStr VARCHAR(8000))
BEGIN
  DELETE FROM web_adLink WHERE FIND_IN_SET(id, delStr);
END//

CREATE OR REPLACE PROCEDURE spadLinkChgState(IN chgStr VARCHAR(8000), IN state TINYINT(1))
BEGIN
  UPDATE web_adLink a SET a.state = state WHERE FIND_IN_SET(a.id, chgStr);
END//

-- The links of a catalog (0 = all), in the order the front shows them.
CREATE OR REPLACE PROCEDURE spAdLinkMng(IN pId INT)
BEGIN
  SELECT a.* FROM web_adLink a WHERE pId = 0 OR a.pId = pId ORDER BY a.sort, a.id DESC;
END//

-- The shown links of a catalog, one web_adLink element each.
CREATE OR REPLACE PROCEDURE spadLinkXmlList(IN pId INT)
BEGIN
  SELECT CONCAT('<web_adLink><id>', a.id, '</id><type>', a.type, '</type><text>', xmlText(a.text), '</text><link>', xmlText(a.link),
    '</link><filePth>', xmlText(a.filePth), '</filePth><width>', a.width, '</width><height>', a.height, '</height></web_adLink>') AS XML_F52E2B61
  FROM web_adLink a WHERE a.pId = pId AND a.state = 1 ORDER BY a.sort, a.id DESC;
END//
DELIMITER ;
