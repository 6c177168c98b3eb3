-- Example rows for trying the Placetel Task by hand on a database made from schema.sql (SQLite dialect):
--   sqlite3 <db file> < database/example-data.sql
-- Two addresses with their numbers in PHONEINDEX. +4930123456 is the caller of c0001 and the callee of c0003 in
-- stubs/PlacetelGateway/calls.example.json, so those calls become contacts; +4989777888 (c0002) matches no address.
INSERT INTO ADDRESSES (ID, COMPANY0, FIRSTNAME0, LASTNAME0, ADDRESS0, PHONE0, MOBILEPHONE0, EMAIL0, SPEEDDIAL) VALUES
  (1, 'Müller GmbH', 'Max', 'Müller', 'Hauptstr. 1, 10115 Berlin', '+4930123456', '+491701234567', 'max@mueller.example', '10'),
  (2, 'Schmidt KG', 'Sabine', 'Schmidt', 'Ringstr. 5, 60311 Frankfurt', '+4969111222', NULL, 'sabine@schmidt.example', '20');
INSERT INTO PHONEINDEX (ADRID, FIELDID, PHONE) VALUES
  (1, (SELECT ID FROM AP_FIELDINFOS WHERE TABLE_ID = 1 AND LOGICAL_NAME = 'PHONE0'), '+4930123456'),
  (1, (SELECT ID FROM AP_FIELDINFOS WHERE TABLE_ID = 1 AND LOGICAL_NAME = 'MOBILEPHONE0'), '+491701234567'),
  (2, (SELECT ID FROM AP_FIELDINFOS WHERE TABLE_ID = 1 AND LOGICAL_NAME = 'PHONE0'), '+4969111222');
