-- Shared by every module: SQL Server's getdate(), used as is by the given SQL text.
DELIMITER //
CREATE FUNCTION getdate() RETURNS DATETIME NOT DETERMINISTIC RETURN NOW()//
DELIMITER ;
