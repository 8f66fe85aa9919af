-- Video (SqlServerTask/src/Video.cs; pages manage/video/VideoList, AddVideo).
-- Row 1 is the single video AddVideo edits; type '1' plays video_url, otherwise video_file; pId is its
-- category under the video catalog (web_catalog 28), 0 for none.
CREATE OR REPLACE TABLE T_Video (
  id INT AUTO_INCREMENT PRIMARY KEY,
  type VARCHAR(10) NOT NULL DEFAULT '0',
  video_url VARCHAR(500),
  video_detail TEXT,
  video_file VARCHAR(200),
  pId INT NOT NULL DEFAULT 0
);
INSERT INTO T_Video (id, type, video_url, video_detail, video_file) VALUES (1, '0', '', '', '');

DELIMITER //
-- The videos of category pId (0: all).
CREATE OR REPLACE PROCEDURE spVideoInfo(IN pId INT)
BEGIN
  SELECT v.id, v.type, v.video_url, v.video_file, v.video_detail FROM T_Video v WHERE COALESCE(pId, 0) = 0 OR v.pId = pId ORDER BY v.id;
END//

-- delStr: ids joined by commas.
CREATE OR REPLACE PROCEDURE spVideoDelMulti(IN delStr VARCHAR(8000))
BEGIN
  DELETE FROM T_Video WHERE FIND_IN_SET(id, REPLACE(delStr, ' ', ''));
END//
DELIMITER ;
