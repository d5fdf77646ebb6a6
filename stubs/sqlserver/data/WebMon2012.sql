-- A WebMonitor 2012 database: its schema version is 4.
CREATE TABLE DBVersion (WebMon NVARCHAR(50), SchemaVersion NVARCHAR(10));
INSERT INTO DBVersion VALUES ('WebMonitor 2012', '4');
