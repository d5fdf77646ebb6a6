-- A database of another WebMonitor version: its schema version is 2.
CREATE TABLE DBVersion (WebMon NVARCHAR(50), SchemaVersion NVARCHAR(10));
INSERT INTO DBVersion VALUES ('WebMonitor 2011', '2');
