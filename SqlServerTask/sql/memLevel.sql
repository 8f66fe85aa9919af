-- Member levels (SqlServerTask/src/memlevel.cs; pages manage/memPerson/catalog, catalogMod).
CREATE OR REPLACE TABLE web_memLevel (
  id INT AUTO_INCREMENT PRIMARY KEY,
  levelName VARCHAR(100) NOT NULL,
  levelOrder SMALLINT NOT NULL DEFAULT 0,
  rate DECIMAL(10,4) NOT NULL DEFAULT 1,
  remark VARCHAR(200) NOT NULL DEFAULT '',
  type SMALLINT NOT NULL DEFAULT 0
);

DELIMITER //
-- @bkId: the new id.
CREATE OR REPLACE PROCEDURE spmemLevelAdd(IN levelName VARCHAR(100), IN levelOrder SMALLINT, IN rate DECIMAL(10,4),
  IN remark VARCHAR(200), IN type SMALLINT, OUT bkId INT)
BEGIN
  INSERT INTO web_memLevel (levelName, levelOrder, rate, remark, type)
    VALUES (COALESCE(levelName, ''), COALESCE(levelOrder, 0), COALESCE(rate, 1), COALESCE(remark, ''), COALESCE(type, 0));
  SET bkId = LAST_INSERT_ID();
END//

CREATE OR REPLACE PROCEDURE spMemLevelMng()
BEGIN
  SELECT id, levelName, levelOrder, rate, remark, type FROM web_memLevel ORDER BY levelOrder, id;
END//

CREATE OR REPLACE PROCEDURE spMemLevelGet(IN id INT)
BEGIN
  SELECT l.levelName, l.levelOrder, l.rate, l.remark FROM web_memLevel l WHERE l.id = id;
END//

-- An empty (NULL) name keeps the stored one, as the page sends a name only when one is typed.
CREATE OR REPLACE PROCEDURE spmemLevelUpdate(IN id INT, IN levelName VARCHAR(100), IN levelOrder SMALLINT,
  IN rate DECIMAL(10,4), IN remark VARCHAR(200), IN type SMALLINT, OUT bkId INT)
BEGIN
  UPDATE web_memLevel l SET l.levelName = COALESCE(NULLIF(levelName, ''), l.levelName), l.levelOrder = COALESCE(levelOrder, 0), l.rate = COALESCE(rate, 1),
    l.remark = COALESCE(remark, ''), l.type = COALESCE(type, 0) WHERE l.id = id;
  SET bkId = 1;
END//
DELIMITER ;
