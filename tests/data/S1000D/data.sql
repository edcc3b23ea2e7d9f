-- The CIR data base of the S1000D test publication PUB_S (repository AMM), on the tables of MroCore/schema.sql.
-- The CONTENT of each data module is the file dm/<DMC>.xml.
INSERT INTO S1000D_TOC (BKD_ID, REPOSITORY_ID, TOC_LEVEL, CHAPTER, TOC_REF, TOC_TITLE, APPLIC_REF, MODEL_IDENT, DM_ID, REP_ID) VALUES
 ('0-21', '0', 1, '21', '21', 'AIR CONDITIONING', '', 'TSTA', '0', '0'),
 ('0-21-DM1', '0', 2, '21', '21-31-00-00A-720A-A', 'CABIN PRESSURE CONTROLLER - INSTALLATION', '', 'TSTA', '1', '0'),
 ('0-21-DM2', '0', 2, '21', '21-31-00-00A-040A-A', 'CABIN PRESSURE CONTROLLER - DESCRIPTION', '', 'TSTA', '2', '0');
INSERT INTO S1000D_DM (DM_ID, REPOSITORY_ID, DMC, TECH_NAME, ModelIdentCode, SystemDiffCode, SystemCode, SubSystemCode, SubSubSystemCode,
  AssyCode, DisassyCode, DisassyCodeVariant, InfoCode, InfoCodeVariant) VALUES
 ('1', '0', 'TSTA-A-21-31-00-00A-720A-A', 'Cabin pressure controller', 'TSTA', 'A', '21', '3', '1', '00', '00', 'A', '720', 'A'),
 ('2', '0', 'TSTA-A-21-31-00-00A-040A-A', 'Cabin pressure controller', 'TSTA', 'A', '21', '3', '1', '00', '00', 'A', '040', 'A'),
 ('3', '0', 'TSTA-A-21-31-00-00A-421A-A', 'Cabin pressure controller', 'TSTA', 'A', '21', '3', '1', '00', '00', 'A', '421', 'A');
INSERT INTO S1000D_APPLIC (MAP_ID, APPLIC_RANGE, APPLIC_TEXT) VALUES ('MAP-0202', '202', 'ON A/C MSN 0202');
