-- Feedback (SqlServerTask/src/feedback.cs; pages cn/feedback/feedback, manage/feedback/list, feedbackReply).
-- feedbackReply writes isReply, Reply, repTime and state itself (jons_bll.updateTable, bits as '1'/'0' text).
CREATE OR REPLACE TABLE web_feedback (
  id BIGINT AUTO_INCREMENT PRIMARY KEY,
  title VARCHAR(200) NOT NULL DEFAULT '',
  content TEXT,
  state TINYINT(1) NOT NULL DEFAULT 0,
  addTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  pId INT NOT NULL DEFAULT 0,
  ip VARCHAR(50) NOT NULL DEFAULT '',
  Reply TEXT,
  userName VARCHAR(50) NOT NULL DEFAULT '',
  tel VARCHAR(50) NOT NULL DEFAULT '',
  email VARCHAR(100) NOT NULL DEFAULT '',
  isReply TINYINT(1) NOT NULL DEFAULT 0,
  repTime DATETIME NULL
);

DELIMITER //
-- A new message waits unpublished; @bkId: its id.
CREATE OR REPLACE PROCEDURE spFeedbackAdd(IN title VARCHAR(200), IN content TEXT, IN tel VARCHAR(50), IN email VARCHAR(100),
  IN ip VARCHAR(50), IN pId INT, IN userName VARCHAR(50), OUT bkId INT)
BEGIN
  INSERT INTO web_feedback (title, content, tel, email, ip, pId, userName)
    VALUES (COALESCE(title, ''), content, COALESCE(tel, ''), COALESCE(email, ''), COALESCE(ip, ''), COALESCE(pId, 0), COALESCE(userName, ''));
  SET bkId = LAST_INSERT_ID();
END//

CREATE OR REPLACE PROCEDURE spFeedbackGet(IN id BIGINT)
BEGIN
  SELECT f.* FROM web_feedback f WHERE f.id = id;
END//

-- delStr, chgStr: ids joined by commas.
CREATE OR REPLACE PROCEDURE spFeedbackDelMulti(IN delStr VARCHAR(8000))
BEGIN
  DELETE FROM web_feedback WHERE FIND_IN_SET(id, REPLACE(delStr, ' ', ''));
END//

CREATE OR REPLACE PROCEDURE spFeedbackChgState(IN chgStr VARCHAR(8000), IN state TINYINT(1))
BEGIN
  UPDATE web_feedback f SET f.state = state WHERE FIND_IN_SET(f.id, REPLACE(chgStr, ' ', ''));
END//

-- Every message, newest first (pId is the pager's unused type argument).
CREATE OR REPLACE PROCEDURE spFeedbackMng(IN pId INT)
BEGIN
  SELECT id, title, userName, tel, email, ip, state, isReply, addTime FROM web_feedback ORDER BY id DESC;
END//

-- The published messages with their replies, newest first, one web_feedback element each.
CREATE OR REPLACE PROCEDURE spFeedbackXmlList(IN pId INT)
BEGIN
  SELECT CONCAT('<web_feedback><id>', id, '</id><title>', xmlText(title), '</title><content>', xmlText(content),
    '</content><userName>', xmlText(userName), '</userName><addTime>', addTime, '</addTime><isReply>', isReply,
    '</isReply><Reply>', xmlText(Reply), '</Reply><repTime>', COALESCE(repTime, ''), '</repTime></web_feedback>') AS XML_F52E2B61
  FROM web_feedback WHERE state = 1 ORDER BY id DESC;
END//
DELIMITER ;
