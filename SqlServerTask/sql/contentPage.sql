-- Content pages (SqlServerTask/src/contentPage.cs; pages manage/pageAdd, manage/pages/pageMng, pageMod, pageDel,
-- manage/ADAdd, cn/pages/pages). pId is a catalog under web_catalog 1 (1000 for the home-page block 46).
CREATE OR REPLACE TABLE web_content (
  id INT AUTO_INCREMENT PRIMARY KEY,
  title VARCHAR(200) NOT NULL DEFAULT '',
  content MEDIUMTEXT,
  summary TEXT,
  icoPath VARCHAR(200) NOT NULL DEFAULT '',
  pId INT NOT NULL DEFAULT 0,
  state TINYINT(1) NOT NULL DEFAULT 1,
  seoTitle VARCHAR(200) NOT NULL DEFAULT '',
  seoKeywords VARCHAR(300) NOT NULL DEFAULT '',
  seoDescription VARCHAR(300) NOT NULL DEFAULT '',
  isLink TINYINT(1) NOT NULL DEFAULT 0,
  linkUrl VARCHAR(200) NOT NULL DEFAULT '',
  addTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
-- Read by fixed id: 7 is the front page's default, 46 the home-page block that manage/ADAdd edits.
INSERT IGNORE INTO web_content (id, title, content, summary, pId) VALUES
  (7, '关于我们', '<p>欢迎光临本站。</p>', '关于我们', 1), (46, '首页广告', '首页广告内容', '', 1000);

DELIMITER //
-- @bkId: 1 added, 0 refused (no catalog chosen).
CREATE OR REPLACE PROCEDURE spContentpagesAdd(IN title VARCHAR(200), IN content MEDIUMTEXT, IN summary TEXT, IN isLink TINYINT(1),
  IN linkUrl VARCHAR(200), IN pId INT, IN icoPath VARCHAR(200), IN state TINYINT(1), IN addTime DATETIME, IN seoTitle VARCHAR(200),
  IN seoKeywords VARCHAR(300), IN seoDescription VARCHAR(300), OUT bkId INT)
BEGIN
  INSERT INTO web_content (title, content, summary, isLink, linkUrl, pId, icoPath, state, addTime, seoTitle, seoKeywords, seoDescription)
    SELECT title, content, summary, isLink, COALESCE(linkUrl, ''), pId, COALESCE(icoPath, ''), state, COALESCE(addTime, NOW()),
      COALESCE(seoTitle, ''), COALESCE(seoKeywords, ''), COALESCE(seoDescription, '')
    FROM DUAL WHERE pId > 0;
  SET bkId = ROW_COUNT();
END//

CREATE OR REPLACE PROCEDURE spContentpagesGet(IN id INT)
BEGIN
  SELECT c.* FROM web_content c WHERE c.id = id;
END//

-- @bkId: 1 saved, 0 no such page.
CREATE OR REPLACE PROCEDURE spContentpagesUpdate(IN id INT, IN title VARCHAR(200), IN content MEDIUMTEXT, IN summary TEXT,
  IN isLink TINYINT(1), IN linkUrl VARCHAR(200), IN pId INT, IN icoPath VARCHAR(200), IN state TINYINT(1), IN addTime DATETIME,
  IN seoTitle VARCHAR(200), IN seoKeywords VARCHAR(300), IN seoDescription VARCHAR(300), OUT bkId INT)
BEGIN
  UPDATE web_content c SET c.title = COALESCE(title, ''), c.content = content, c.summary = summary, c.isLink = isLink,
    c.linkUrl = COALESCE(linkUrl, ''), c.pId = pId, c.icoPath = COALESCE(icoPath, ''), c.state = state,
    c.addTime = COALESCE(addTime, c.addTime), c.seoTitle = COALESCE(seoTitle, ''), c.seoKeywords = COALESCE(seoKeywords, ''),
    c.seoDescription = COALESCE(seoDescription, '')
  WHERE c.id = id;
  SET bkId = (SELECT COUNT(*) FROM web_content c WHERE c.id = id);
END//

CREATE OR REPLACE PROCEDURE spContentpagesDelOne(IN id INT)
BEGIN
  DELETE FROM web_content WHERE web_content.id = id;
END//

-- The pages of a catalog (0 = all), newest first.
CREATE OR REPLACE PROCEDURE spContentpagesMng(IN pId INT)
BEGIN
  SELECT c.id, c.title, c.summary, c.addTime FROM web_content c WHERE pId = 0 OR c.pId = pId ORDER BY c.id DESC;
END//

-- Every page, for xml/contentPages.xml and xml/AD.xml.
CREATE OR REPLACE PROCEDURE spContentPagesXml()
BEGIN
  SELECT id, title, summary, pId, content, icoPath, addTime FROM web_content ORDER BY id;
END//

-- One open page as a web_content element (none when it is stopped or missing).
CREATE OR REPLACE PROCEDURE spContentpagesXmlGet(IN id INT)
BEGIN
  SELECT CONCAT('<web_content><id>', c.id, '</id><title>', xmlText(c.title), '</title><content>', xmlText(c.content),
    '</content><summary>', xmlText(c.summary), '</summary><pId>', c.pId, '</pId><icoPath>', xmlText(c.icoPath),
    '</icoPath><isLink>', c.isLink, '</isLink><linkUrl>', xmlText(c.linkUrl), '</linkUrl><seoTitle>', xmlText(c.seoTitle),
    '</seoTitle><seoKeywords>', xmlText(c.seoKeywords), '</seoKeywords><seoDescription>', xmlText(c.seoDescription),
    '</seoDescription><addTime>', c.addTime, '</addTime></web_content>') AS XML_F52E2B61
  FROM web_content c WHERE c.id = id AND c.state = 1;
END//
DELIMITER ;
