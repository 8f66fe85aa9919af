-- News (SqlServerTask/src/news.cs; pages manage/news/newsMng, newsAdd, newsMod, cn/news/news with
-- cn/pubControl/xslNewsSet). pId is a catalog under web_catalog 2.
CREATE OR REPLACE TABLE web_news (
  id BIGINT AUTO_INCREMENT PRIMARY KEY,
  title VARCHAR(200) NOT NULL DEFAULT '',
  content MEDIUMTEXT,
  summary TEXT,
  icoPath VARCHAR(200) NOT NULL DEFAULT '',
  key1 VARCHAR(50) NOT NULL DEFAULT '',
  key2 VARCHAR(50) NOT NULL DEFAULT '',
  key3 VARCHAR(50) NOT NULL DEFAULT '',
  pId INT NOT NULL DEFAULT 0,
  state TINYINT(1) NOT NULL DEFAULT 0,
  author VARCHAR(50) NOT NULL DEFAULT '',
  source VARCHAR(100) NOT NULL DEFAULT '',
  seoTitle VARCHAR(200) NOT NULL DEFAULT '',
  seoKeywords VARCHAR(300) NOT NULL DEFAULT '',
  seoDescription VARCHAR(300) NOT NULL DEFAULT '',
  isLink TINYINT(1) NOT NULL DEFAULT 0,
  isRecommend TINYINT(1) NOT NULL DEFAULT 0,
  isIndex TINYINT(1) NOT NULL DEFAULT 0,
  linkUrl VARCHAR(200) NOT NULL DEFAULT '',
  addTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  countNum BIGINT NOT NULL DEFAULT 0
);

DELIMITER //
-- @bkId: 1 added.
CREATE OR REPLACE PROCEDURE spNewsAdd(IN title VARCHAR(200), IN content MEDIUMTEXT, IN summary TEXT, IN isLink TINYINT(1),
  IN linkUrl VARCHAR(200), IN key1 VARCHAR(50), IN key2 VARCHAR(50), IN key3 VARCHAR(50), IN author VARCHAR(50),
  IN source VARCHAR(100), IN pId INT, IN icoPath VARCHAR(200), IN state TINYINT(1), IN isRecommend TINYINT(1), IN isIndex TINYINT(1),
  IN addTime DATETIME, IN seoTitle VARCHAR(200), IN seoKeywords VARCHAR(300), IN seoDescription VARCHAR(300), OUT bkId INT)
BEGIN
  INSERT INTO web_news (title, content, summary, isLink, linkUrl, key1, key2, key3, author, source, pId, icoPath, state,
      isRecommend, isIndex, addTime, seoTitle, seoKeywords, seoDescription)
    VALUES (COALESCE(title, ''), content, summary, isLink, COALESCE(linkUrl, ''), COALESCE(key1, ''), COALESCE(key2, ''), COALESCE(key3, ''),
      COALESCE(author, ''), COALESCE(source, ''), pId, COALESCE(icoPath, ''), state, isRecommend, isIndex, COALESCE(addTime, NOW()),
      COALESCE(seoTitle, ''), COALESCE(seoKeywords, ''), COALESCE(seoDescription, ''));
  SET bkId = ROW_COUNT();
END//

CREATE OR REPLACE PROCEDURE spNewsGet(IN id BIGINT)
BEGIN
  SELECT n.* FROM web_news n WHERE n.id = id;
END//

-- @bkId: 1 saved, 0 no such news.
CREATE OR REPLACE PROCEDURE spNewsMod(IN id BIGINT, IN title VARCHAR(200), IN content MEDIUMTEXT, IN summary TEXT, IN isLink TINYINT(1),
  IN linkUrl VARCHAR(200), IN key1 VARCHAR(50), IN key2 VARCHAR(50), IN key3 VARCHAR(50), IN author VARCHAR(50),
  IN source VARCHAR(100), IN pId INT, IN icoPath VARCHAR(200), IN state TINYINT(1), IN isRecommend TINYINT(1), IN isIndex TINYINT(1),
  IN addTime DATETIME, IN seoTitle VARCHAR(200), IN seoKeywords VARCHAR(300), IN seoDescription VARCHAR(300), OUT bkId INT)
BEGIN
  UPDATE web_news n SET n.title = COALESCE(title, ''), n.content = content, n.summary = summary, n.isLink = isLink,
    n.linkUrl = COALESCE(linkUrl, ''), n.key1 = COALESCE(key1, ''), n.key2 = COALESCE(key2, ''), n.key3 = COALESCE(key3, ''),
    n.author = COALESCE(author, ''), n.source = COALESCE(source, ''), n.pId = pId, n.icoPath = COALESCE(icoPath, ''),
    n.state = state, n.isRecommend = isRecommend, n.isIndex = isIndex, n.addTime = COALESCE(addTime, n.addTime),
    n.seoTitle = COALESCE(seoTitle, ''), n.seoKeywords = COALESCE(seoKeywords, ''), n.seoDescription = COALESCE(seoDescription, '')
  WHERE n.id = id;
  SET bkId = (SELECT COUNT(*) FROM web_news n WHERE n.id = id);
END//

-- delStr, chgStr: ids joined by commas.
CREATE OR REPLACE PROCEDURE spNewsDelMulti(IN delStr VARCHAR(8000))
BEGIN
  DELETE FROM web_news WHERE FIND_IN_SET(id, REPLACE(delStr, ' ', ''));
END//

CREATE OR REPLACE PROCEDURE spNewsChgState(IN chgStr VARCHAR(8000), IN state TINYINT(1))
BEGIN
  UPDATE web_news n SET n.state = state WHERE FIND_IN_SET(n.id, REPLACE(chgStr, ' ', ''));
END//

CREATE OR REPLACE PROCEDURE spNewsChgRecommend(IN chgStr VARCHAR(8000), IN state TINYINT(1))
BEGIN
  UPDATE web_news n SET n.isRecommend = state WHERE FIND_IN_SET(n.id, REPLACE(chgStr, ' ', ''));
END//

CREATE OR REPLACE PROCEDURE spNewsChgIndex(IN chgStr VARCHAR(8000), IN state TINYINT(1))
BEGIN
  UPDATE web_news n SET n.isIndex = state WHERE FIND_IN_SET(n.id, REPLACE(chgStr, ' ', ''));
END//

-- The news of a catalog and of its sub-catalogs (0 = all), newest first.
CREATE OR REPLACE PROCEDURE spNewsMng(IN pId INT)
BEGIN
  SELECT n.id, n.title, n.state, n.isRecommend, n.isIndex, n.addTime, n.countNum FROM web_news n
  WHERE pId = 0 OR n.pId = pId OR n.pId IN (SELECT c.id FROM web_catalog c WHERE c.pId = pId) ORDER BY n.id DESC;
END//

-- Published news of catalog bigId and its sub-catalogs (0 = all), or of sub-catalog midId when it is set.
CREATE OR REPLACE PROCEDURE spNewsXmlList(IN bigId INT, IN midId INT)
BEGIN
  SELECT CONCAT('<web_news><id>', n.id, '</id><title>', xmlText(n.title), '</title><summary>', xmlText(n.summary),
    '</summary><icoPath>', xmlText(n.icoPath), '</icoPath><pId>', n.pId, '</pId><isLink>', n.isLink, '</isLink><linkUrl>',
    xmlText(n.linkUrl), '</linkUrl><addTime>', n.addTime, '</addTime></web_news>') AS XML_F52E2B61
  FROM web_news n
  WHERE n.state = 1 AND (midId > 0 AND n.pId = midId OR midId = 0 AND
    (bigId = 0 OR n.pId = bigId OR n.pId IN (SELECT c.id FROM web_catalog c WHERE c.pId = bigId)))
  ORDER BY n.addTime DESC, n.id DESC;
END//

-- One published news item; reading it counts one view.
CREATE OR REPLACE PROCEDURE spNewsXmlDetail(IN id BIGINT)
BEGIN
  UPDATE web_news n SET n.countNum = n.countNum + 1 WHERE n.id = id AND n.state = 1;
  SELECT CONCAT('<web_news><id>', n.id, '</id><title>', xmlText(n.title), '</title><content>', xmlText(n.content),
    '</content><summary>', xmlText(n.summary), '</summary><icoPath>', xmlText(n.icoPath), '</icoPath><pId>', n.pId,
    '</pId><author>', xmlText(n.author), '</author><source>', xmlText(n.source), '</source><countNum>', n.countNum,
    '</countNum><seoTitle>', xmlText(n.seoTitle), '</seoTitle><seoKeywords>', xmlText(n.seoKeywords),
    '</seoKeywords><seoDescription>', xmlText(n.seoDescription), '</seoDescription><addTime>', n.addTime,
    '</addTime></web_news>') AS XML_F52E2B61
  FROM web_news n WHERE n.id = id AND n.state = 1;
END//

-- Published recommended news (xml/newsRecommend.xml) and home-page news (xml/newsIndex.xml); pId 0 = every catalog.
CREATE OR REPLACE PROCEDURE spNewsXmlRecommend(IN pId INT)
BEGIN
  SELECT n.id, n.title, n.addTime FROM web_news n
  WHERE n.state = 1 AND n.isRecommend = 1 AND (pId = 0 OR n.pId = pId) ORDER BY n.addTime DESC, n.id DESC;
END//

CREATE OR REPLACE PROCEDURE spNewsXmlIndex(IN pId INT)
BEGIN
  SELECT n.id, n.title, n.icoPath, n.summary, n.pId, n.addTime FROM web_news n
  WHERE n.state = 1 AND n.isIndex = 1 AND (pId = 0 OR n.pId = pId) ORDER BY n.addTime DESC, n.id DESC;
END//
DELIMITER ;
