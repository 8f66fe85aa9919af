-- Comments on news and on products (SqlServerTask/src/comment.cs; pages manage/news/newsComment,
-- manage/Product/ProductComment). Both tables have the same shape; the shared procedures take the table as @tbName.
CREATE OR REPLACE TABLE web_commentNews (
  id BIGINT AUTO_INCREMENT PRIMARY KEY,
  content TEXT,
  userName VARCHAR(50) NOT NULL DEFAULT '',
  objId BIGINT NOT NULL DEFAULT 0,
  ip VARCHAR(50) NOT NULL DEFAULT '',
  star VARCHAR(10) NOT NULL DEFAULT '',
  addTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  state TINYINT(1) NOT NULL DEFAULT 0
);
CREATE OR REPLACE TABLE web_commentProduct LIKE web_commentNews;

DELIMITER //
-- A new comment waits unapproved; @bkId: its id.
CREATE OR REPLACE PROCEDURE spCommentAdd(IN content TEXT, IN userName VARCHAR(50), IN objId BIGINT, IN ip VARCHAR(50),
  IN star VARCHAR(10), IN tbName VARCHAR(30), OUT bkId INT)
BEGIN
  SET @sql = CONCAT('INSERT INTO ', tbName, ' (content, userName, objId, ip, star) VALUES (?, ?, ?, ?, ?)'),
    @c = content, @u = COALESCE(userName, ''), @o = COALESCE(objId, 0), @i = COALESCE(ip, ''), @s = COALESCE(star, '');
  PREPARE s FROM @sql; EXECUTE s USING @c, @u, @o, @i, @s; DEALLOCATE PREPARE s;
  SET bkId = LAST_INSERT_ID();
END//

-- delStr, chgStr: ids joined by commas.
CREATE OR REPLACE PROCEDURE spCommentDelMulti(IN delStr VARCHAR(8000), IN tbName VARCHAR(30))
BEGIN
  SET @sql = CONCAT('DELETE FROM ', tbName, ' WHERE FIND_IN_SET(id, ?)'), @ids = REPLACE(delStr, ' ', '');
  PREPARE s FROM @sql; EXECUTE s USING @ids; DEALLOCATE PREPARE s;
END//

CREATE OR REPLACE PROCEDURE spCommentChgState(IN chgStr VARCHAR(8000), IN state TINYINT(1), IN tbName VARCHAR(20))
BEGIN
  SET @sql = CONCAT('UPDATE ', tbName, ' SET state = ? WHERE FIND_IN_SET(id, ?)'), @state = state, @ids = REPLACE(chgStr, ' ', '');
  PREPARE s FROM @sql; EXECUTE s USING @state, @ids; DEALLOCATE PREPARE s;
END//

-- Every comment of the table, newest first (feeds xml/commentNews.xml or xml/commentPro.xml).
CREATE OR REPLACE PROCEDURE spCommentXml(IN tbName VARCHAR(30))
BEGIN
  SET @sql = CONCAT('SELECT id, content, objId, userName, ip, star, addTime, state FROM ', tbName, ' ORDER BY id DESC');
  PREPARE s FROM @sql; EXECUTE s; DEALLOCATE PREPARE s;
END//

-- The admin lists, newest first (pId is the pager's unused type argument).
CREATE OR REPLACE PROCEDURE spCommentNewsMng(IN pId INT)
BEGIN
  SELECT id, content, userName, objId, ip, star, addTime, state FROM web_commentNews ORDER BY id DESC;
END//

CREATE OR REPLACE PROCEDURE spCommentProMng(IN pId INT)
BEGIN
  SELECT id, content, userName, objId, ip, star, addTime, state FROM web_commentProduct ORDER BY id DESC;
END//
DELIMITER ;
