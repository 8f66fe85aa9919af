-- Shared by every module: SQL Server's getdate(), used as is by the given SQL text, and the XML
-- helpers of the procedures that build XML for ExecuteXmlReader.
DELIMITER //
CREATE OR REPLACE FUNCTION getdate() RETURNS DATETIME NOT DETERMINISTIC RETURN NOW()//

-- Text escaped for an XML element.
CREATE OR REPLACE FUNCTION xmlText(s TEXT) RETURNS TEXT DETERMINISTIC
  RETURN REPLACE(REPLACE(REPLACE(COALESCE(s, ''), '&', '&amp;'), '<', '&lt;'), '>', '&gt;')//

-- <tag>text</tag> with the text XML-escaped.
CREATE OR REPLACE FUNCTION xmlElement(tag VARCHAR(20), v TEXT) RETURNS TEXT DETERMINISTIC
  RETURN CONCAT('<', tag, '>', xmlText(v), '</', tag, '>')//
DELIMITER ;
