-- Admin accounts (SqlServerTask/src/admin.cs; pages login, adminAdd, adminMod, adminMng).
CREATE TABLE web_admin (
  id INT AUTO_INCREMENT PRIMARY KEY,
  adminName VARCHAR(50) NOT NULL UNIQUE,
  adminPass VARCHAR(50) NOT NULL,
  schoolId INT NOT NULL DEFAULT 1
);
-- First admin: admin / admin (FormsAuthentication MD5, upper hex).
INSERT INTO web_admin (adminName, adminPass, schoolId) VALUES ('admin', '21232F297A57A5A743894A0E4A801FC3', 1);

DELIMITER //
-- @bkId: the admin id, or -1 when name and password do not match.
CREATE PROCEDURE spAdminLogin(IN adminName VARCHAR(50), IN adminPass VARCHAR(50), OUT bkId INT)
BEGIN
  SET bkId = COALESCE((SELECT a.id FROM web_admin a WHERE a.adminName = adminName AND a.adminPass = adminPass), -1);
END//

-- @bkId: 1 added, 0 the name exists.
CREATE PROCEDURE spAdminAdd(IN adminName VARCHAR(50), IN adminPass VARCHAR(50), IN schoolId INT, OUT bkId INT)
BEGIN
  INSERT INTO web_admin (adminName, adminPass, schoolId)
    SELECT adminName, adminPass, COALESCE(schoolId, 1) FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM web_admin a WHERE a.adminName = adminName);
  SET bkId = ROW_COUNT();
END//

-- @bkId: 1 changed, 0 the name belongs to another admin.
CREATE PROCEDURE spAdminMod(IN adminName VARCHAR(50), IN adminPass VARCHAR(50), IN schoolId INT, IN id INT, OUT bkId INT)
BEGIN
  IF EXISTS (SELECT 1 FROM web_admin a WHERE a.adminName = adminName AND a.id <> id) THEN
    SET bkId = 0;
  ELSE
    UPDATE web_admin a SET a.adminName = adminName, a.adminPass = adminPass, a.schoolId = COALESCE(schoolId, 1) WHERE a.id = id;
    SET bkId = 1;
  END IF;
END//

-- Every admin (pId is the pager's unused type argument).
CREATE PROCEDURE spAdminMng(IN pId INT)
BEGIN
  SELECT id, adminName, schoolId FROM web_admin ORDER BY id;
END//
DELIMITER ;
