-- Downloads (SqlServerTask/src/Download.cs, DownloadClass.cs; pages manage/Download/*).
-- Categories have two levels: aClsID 0 is a big category, otherwise the id of its big category.
CREATE OR REPLACE TABLE db_downloadclass (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  aClsName VARCHAR(100) NOT NULL,
  aClsID INT NOT NULL DEFAULT 0
);
CREATE OR REPLACE TABLE db_download (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  aDownName VARCHAR(200) NOT NULL,
  aFileSize VARCHAR(20),
  aFileName VARCHAR(200),
  aFilePic VARCHAR(200),
  aBigID INT NOT NULL DEFAULT 0,
  aSmallID INT NOT NULL DEFAULT 0,
  aContent TEXT,
  aIdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  aWebTitle VARCHAR(200),
  aKeywords VARCHAR(200),
  aDecontent VARCHAR(500),
  aUrl1 VARCHAR(200),
  aUrl2 VARCHAR(200),
  aUrl3 VARCHAR(200)
);
-- A download with the names of its categories (a small category may be 0: none).
CREATE OR REPLACE VIEW V_download AS
  SELECT d.*, b.aClsName AS bigname, s.aClsName AS smallname FROM db_download d
  LEFT JOIN db_downloadclass b ON b.ID = d.aBigID LEFT JOIN db_downloadclass s ON s.ID = d.aSmallID;

DELIMITER //
-- statevalue 'add' or 'edit' (row id); a download needs a name and a big category.
CREATE OR REPLACE PROCEDURE P_Download(IN adownname VARCHAR(200), IN afilesize VARCHAR(20), IN afilename VARCHAR(200),
  IN afilepic VARCHAR(200), IN abigid INT, IN asmallid INT, IN aurl1 VARCHAR(200), IN aurl2 VARCHAR(200), IN aurl3 VARCHAR(200),
  IN acontent TEXT, IN awebtitle VARCHAR(200), IN akeywords VARCHAR(200), IN adecontent VARCHAR(500), IN id INT, IN statevalue VARCHAR(10))
BEGIN
  IF COALESCE(adownname, '') = '' OR COALESCE(abigid, 0) = 0 THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '请填写下载名称并选择大类';
  END IF;
  IF statevalue = 'add' THEN
    INSERT INTO db_download (aDownName, aFileSize, aFileName, aFilePic, aBigID, aSmallID, aUrl1, aUrl2, aUrl3, aContent, aWebTitle, aKeywords, aDecontent)
      VALUES (adownname, afilesize, afilename, afilepic, abigid, COALESCE(asmallid, 0), aurl1, aurl2, aurl3, acontent, awebtitle, akeywords, adecontent);
  ELSE
    UPDATE db_download d SET d.aDownName = adownname, d.aFileSize = afilesize, d.aFileName = afilename, d.aFilePic = afilepic,
      d.aBigID = abigid, d.aSmallID = COALESCE(asmallid, 0), d.aUrl1 = aurl1, d.aUrl2 = aurl2, d.aUrl3 = aurl3, d.aContent = acontent,
      d.aWebTitle = awebtitle, d.aKeywords = akeywords, d.aDecontent = adecontent
    WHERE d.ID = id;
  END IF;
END//

-- One page of downloads, newest first; RecordCount: all of them.
CREATE OR REPLACE PROCEDURE Get_Downloadlist(IN NewPageIndex INT, IN PageSize INT, OUT RecordCount BIGINT)
BEGIN
  DECLARE skip INT DEFAULT (GREATEST(COALESCE(NewPageIndex, 1), 1) - 1) * PageSize;
  SELECT COUNT(*) INTO RecordCount FROM db_download;
  SELECT ID, aDownName, bigname, smallname, aFileName, aIdate FROM V_download ORDER BY ID DESC LIMIT skip, PageSize;
END//

-- Statevalue 'add' or 'edit' (row ID); the name must be given and new under its big category.
CREATE OR REPLACE PROCEDURE P_DownloadClass(IN ID INT, IN aClsname VARCHAR(100), IN aClsID INT, IN Statevalue VARCHAR(10))
BEGIN
  IF COALESCE(aClsname, '') = '' OR EXISTS (SELECT 1 FROM db_downloadclass c WHERE c.aClsName = aClsname AND c.aClsID = aClsID AND c.ID <> ID) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '分类名称为空或已存在';
  END IF;
  IF Statevalue = 'add' THEN
    INSERT INTO db_downloadclass (aClsName, aClsID) VALUES (aClsname, aClsID);
  ELSE
    UPDATE db_downloadclass c SET c.aClsName = aClsname, c.aClsID = aClsID WHERE c.ID = ID;
  END IF;
END//

-- One page of the categories under Cid (0: the big ones), newest first, with their big category's name.
CREATE OR REPLACE PROCEDURE Get_DownloadClass(IN NewPageIndex INT, IN PageSize INT, OUT RecordCount BIGINT, IN Cid INT)
BEGIN
  DECLARE skip INT DEFAULT (GREATEST(COALESCE(NewPageIndex, 1), 1) - 1) * PageSize;
  SELECT COUNT(*) INTO RecordCount FROM db_downloadclass c WHERE c.aClsID = Cid;
  SELECT c.ID AS id, c.aClsName AS aclsname, c.aClsID AS aclsid, b.aClsName AS bigname
    FROM db_downloadclass c LEFT JOIN db_downloadclass b ON b.ID = c.aClsID WHERE c.aClsID = Cid ORDER BY c.ID DESC LIMIT skip, PageSize;
END//
DELIMITER ;
