-- FCOM of the FOPS publication PUB_F: a folder, two DUs (their XML is du/<ID>.xml), the LOM
-- front-matter page, the link of ENGINE START to BATTERY CHECK and the picture of its illustration
-- (PANEL1.apx).
INSERT INTO FOPS_DU (ID, PARENT_ID, TYPE, CODE, FUNC_CODE, REF, TITLE, REV_DATE, CHG, SECTION, KEYWORDS, MU_XML) VALUES
    ('CH-1', '', 'du-inv', 'CH1', '', '1', 'PROCEDURES', '2024-01-01', '', '', '', ''),
    ('DU-1', 'CH-1', 'du-sol', 'NP-001', '21-10', 'NP-001', 'ENGINE START', '2024-01-01', 'R', '', 'ENGINE START BATTERY', '<dumdata><pack-data pack-type="FCOM"/></dumdata>'),
    ('DU-2', 'CH-1', 'du-sol', 'NP-002', '24-30', 'NP-002', 'BATTERY CHECK', '2024-01-01', '', '', 'BATTERY VOLTAGE', '<dumdata><pack-data pack-type="FCOM"/></dumdata>'),
    ('FM-LOM', 'FM', 'front-matter', 'LOM', '', 'LOM', 'LIST OF MODIFICATIONS', '2024-01-01', '', 'LOM', '', '<dumdata><pack-data pack-type="FCOM"/></dumdata>');
INSERT INTO FOPS_LINKS (KIND, CODE, MANUAL, REF, TARGET_PATH, TARGET_TITLE, TARGET_FUNC_CODE) VALUES
    ('duref', 'NP-001', 'FCOM', 'DU-2', 'DU-2', 'BATTERY CHECK', '24-30');
INSERT INTO FOPS_AAT (MSN) VALUES ('0101');
