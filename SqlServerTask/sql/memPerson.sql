-- Members (SqlServerTask/src/memPerson.cs; pages manage/memPerson mng, add, mod, cn/products/login, cn/member/*).
-- The e-mail is the sign-in account; userPass is the upper hex MD5 of the password.
CREATE OR REPLACE TABLE web_memPerson (
  id BIGINT AUTO_INCREMENT PRIMARY KEY,
  email VARCHAR(100) NOT NULL UNIQUE,
  userPass VARCHAR(50) NOT NULL,
  nickName VARCHAR(100), sex VARCHAR(10),
  birthYear SMALLINT NOT NULL DEFAULT 0, birthMonth SMALLINT NOT NULL DEFAULT 0, birthDay SMALLINT NOT NULL DEFAULT 0,
  trueName VARCHAR(100), tel VARCHAR(50), mobil VARCHAR(50), fax VARCHAR(50), country VARCHAR(100), province VARCHAR(100),
  city VARCHAR(100), address VARCHAR(200), zipCode VARCHAR(20), company VARCHAR(200),
  addTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  isChk TINYINT(1) NOT NULL DEFAULT 0,
  chkTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  orderNum INT NOT NULL DEFAULT 0,
  currency INT,
  memLevel INT NOT NULL DEFAULT 0,
  startTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  endTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  isRecommend TINYINT(1) NOT NULL DEFAULT 0,
  power VARCHAR(50),
  memType SMALLINT NOT NULL DEFAULT 1
);

DELIMITER //
-- @bkId: the new id, 0 when the e-mail is taken.
CREATE OR REPLACE PROCEDURE spMemPersonAdd(IN email VARCHAR(100), IN userPass VARCHAR(50), IN nickName VARCHAR(100),
  IN sex VARCHAR(10), IN birthYear SMALLINT, IN birthMonth SMALLINT, IN birthDay SMALLINT, IN trueName VARCHAR(100),
  IN tel VARCHAR(50), IN mobil VARCHAR(50), IN fax VARCHAR(50), IN country VARCHAR(100), IN province VARCHAR(100),
  IN city VARCHAR(100), IN address VARCHAR(200), IN zipCode VARCHAR(20), IN company VARCHAR(200), IN memType SMALLINT,
  OUT bkId BIGINT)
BEGIN
  INSERT INTO web_memPerson (email, userPass, nickName, sex, birthYear, birthMonth, birthDay, trueName, tel, mobil, fax,
      country, province, city, address, zipCode, company, memType)
    SELECT email, userPass, nickName, sex, birthYear, birthMonth, birthDay, trueName, tel, mobil, fax,
      country, province, city, address, zipCode, company, COALESCE(memType, 1) FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM web_memPerson m WHERE m.email = email);
  SET bkId = IF(ROW_COUNT() > 0, LAST_INSERT_ID(), 0);
END//

-- @bkId: 1 when a member has this e-mail, else 0.
CREATE OR REPLACE PROCEDURE spMemPersonExists(IN email VARCHAR(100), OUT bkId INT)
BEGIN
  SET bkId = EXISTS (SELECT 1 FROM web_memPerson m WHERE m.email = email);
END//

-- @bkId: the member id, 0 when account (e-mail) and password do not match.
CREATE OR REPLACE PROCEDURE spMemPsnLoginChk(IN account VARCHAR(100), IN pwd VARCHAR(50), OUT bkId BIGINT)
BEGIN
  SET bkId = COALESCE((SELECT m.id FROM web_memPerson m WHERE m.email = account AND m.userPass = pwd), 0);
END//

CREATE OR REPLACE PROCEDURE spMemPersonDetail(IN id BIGINT)
BEGIN
  SELECT * FROM web_memPerson m WHERE m.id = id;
END//

-- One web_memPerson element (no password) for memDetailP.xsl and memPsnMod.xsl.
CREATE OR REPLACE PROCEDURE spMemPersonDetailXml(IN id BIGINT)
BEGIN
  SELECT CONCAT('<web_memPerson>', xmlElement('id', m.id), xmlElement('email', m.email),
    xmlElement('nickName', m.nickName), xmlElement('sex', m.sex), xmlElement('birthYear', m.birthYear),
    xmlElement('birthMonth', m.birthMonth), xmlElement('birthDay', m.birthDay), xmlElement('trueName', m.trueName),
    xmlElement('company', m.company), xmlElement('zipCode', m.zipCode), xmlElement('address', m.address),
    xmlElement('city', m.city), xmlElement('province', m.province), xmlElement('country', m.country),
    xmlElement('tel', m.tel), xmlElement('fax', m.fax), '</web_memPerson>') AS XML_F52E2B61
  FROM web_memPerson m WHERE m.id = id;
END//

-- userPass '' keeps the stored password; the e-mail does not change. @bkId: the id, 0 when there is no such member.
CREATE OR REPLACE PROCEDURE spMemPersonUpdate(IN id BIGINT, IN userPass VARCHAR(50), IN nickName VARCHAR(100),
  IN sex VARCHAR(10), IN birthYear SMALLINT, IN birthMonth SMALLINT, IN birthDay SMALLINT, IN trueName VARCHAR(100),
  IN tel VARCHAR(50), IN mobil VARCHAR(50), IN fax VARCHAR(50), IN country VARCHAR(100), IN province VARCHAR(100),
  IN city VARCHAR(100), IN address VARCHAR(200), IN zipCode VARCHAR(20), IN company VARCHAR(200), IN memType SMALLINT,
  OUT bkId BIGINT)
BEGIN
  UPDATE web_memPerson m SET m.userPass = IF(COALESCE(userPass, '') = '', m.userPass, userPass), m.nickName = nickName,
    m.sex = sex, m.birthYear = birthYear, m.birthMonth = birthMonth, m.birthDay = birthDay, m.trueName = trueName,
    m.tel = tel, m.mobil = mobil, m.fax = fax, m.country = country, m.province = province, m.city = city,
    m.address = address, m.zipCode = zipCode, m.company = company, m.memType = COALESCE(memType, m.memType)
    WHERE m.id = id;
  SET bkId = IF(EXISTS (SELECT 1 FROM web_memPerson m WHERE m.id = id), id, 0);
END//

-- cId: the member's display currency (web_exchangeRate id).
CREATE OR REPLACE PROCEDURE spMemCurrencyUpdate(IN id BIGINT, IN cId INT)
BEGIN
  UPDATE web_memPerson m SET m.currency = cId WHERE m.id = id;
END//

-- delStr / chgStr: the checked ids, comma separated; none checked is an error (the page says it failed).
CREATE OR REPLACE PROCEDURE spMemPersonDelMulti(IN delStr VARCHAR(8000))
BEGIN
  IF COALESCE(delStr, '') = '' THEN SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'no id'; END IF;
  DELETE FROM web_memPerson WHERE FIND_IN_SET(id, delStr);
END//

CREATE OR REPLACE PROCEDURE spMemPersonChgState(IN chgStr VARCHAR(8000), IN state TINYINT(1))
BEGIN
  IF COALESCE(chgStr, '') = '' THEN SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'no id'; END IF;
  UPDATE web_memPerson SET isChk = state, chkTime = NOW() WHERE FIND_IN_SET(id, chgStr);
END//

CREATE OR REPLACE PROCEDURE spMemPersonChgRecommend(IN chgStr VARCHAR(8000), IN state TINYINT(1))
BEGIN
  IF COALESCE(chgStr, '') = '' THEN SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'no id'; END IF;
  UPDATE web_memPerson SET isRecommend = state WHERE FIND_IN_SET(id, chgStr);
END//

-- Every member, newest first (pId is the pager's unused type argument).
CREATE OR REPLACE PROCEDURE spMemPersonMng(IN pId INT)
BEGIN
  SELECT id, email, nickName, trueName, sex, memLevel, isChk, isRecommend, startTime, endTime, addTime
    FROM web_memPerson ORDER BY id DESC;
END//
DELIMITER ;
