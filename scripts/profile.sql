-- Tables of the profile (Profile.ShoppingCart) that App_Code/CartProfileProvider.cs keeps in App_Data/aspnetdb.sqlite.
CREATE TABLE IF NOT EXISTS Profiles (pId CHAR(36) NOT NULL PRIMARY KEY, Username VARCHAR(255) NOT NULL, ApplicationName VARCHAR(255) NOT NULL, IsAnonymous BOOLEAN NOT NULL DEFAULT 0, LastActivityDate DATETIME, LastUpdatedDate DATETIME);
CREATE TABLE IF NOT EXISTS ProfileData (pId CHAR(36) NOT NULL PRIMARY KEY, Profile CHAR(36) NOT NULL, Name VARCHAR(255) NOT NULL, ValueString TEXT, ValueBinary BLOB);
