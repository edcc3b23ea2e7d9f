-- The A330 test AMM: chapter 21 > section 21-51 > two tasks, chapter 29 empty (the first one with two sheets), its highlights, and the
-- hotspots of the sheets: detail A is located on sheet 1 and drawn on sheet 2; item 12 has two rows on sheet 1.
INSERT INTO REFITEMS (KEY, FORMATTEDKEY, ATAKEY, TITLE, TYPE, PARENTKEY, REVDATE, CHG, EFFRG, MANUAL, TEXT) VALUES
 ('21', '21', '21', 'AIR CONDITIONING', 'CHAPTER', '', '2024-03-01', 'U', '', 'AMM', ''),
 ('29', '29', '29', 'HYDRAULIC POWER', 'CHAPTER', '', '2024-03-01', 'U', '', 'AMM', ''),
 ('21-51', '21-51', '21-51', 'COOLING', 'SECTION', '21', '2024-03-01', 'U', '', 'AMM', ''),
 ('21-51-00-710-801', 'TASK 21-51-00-710-801', '21-51-00', 'OPERATIONAL TEST OF THE PACK', 'TASK', '21-51', '2024-03-01', 'U', '', 'AMM', 'Make sure that the pack valve opens. Do the functional test.'),
 ('21-51-00-720-801', 'TASK 21-51-00-720-801', '21-51-00', 'FUNCTIONAL TEST OF THE PACK VALVE', 'TASK', '21-51', '2024-03-01', 'U', '', 'AMM', 'Measure the flow at the outlet of the valve.'),
 ('21-51-00-710-802', 'TASK 21-51-00-710-802', '21-51-00', 'OPERATIONAL TEST OF THE PACK (POST MOD)', 'TASK', '21-51', '2024-03-01', 'U', '900999', 'AMM', 'Measure the flow of the pack after the mod.');
INSERT INTO HIGHLIGHTS VALUES ('AMM', '21', '', 'FUNCTIONAL TEST OF THE PACK VALVE', '21-51-00-720-801', 'TASK', 'Flow value changed', 'R', 'ALL');
INSERT INTO HOTSPOTS (GNBR, MANUAL, ID, NAME, BIZDESC, BIZDESC_FORMATTED) VALUES
 ('GA2151001', 'AMM', 'H1', 'DETAIL_LOCATOR', 'A', 'A'),
 ('GA2151001', 'AMM', 'H2', 'FIN_REFERENCE', '12', '12'),
 ('GA2151001', 'AMM', 'H2', 'ITEM_REFERENCE', '12', '12'),
 ('GA2151001', 'TSM', 'H3', 'DETAIL_LOCATOR', 'B', 'B'),
 ('GA2151002', 'AMM', 'H4', 'DETAIL_IDENTIFIER', 'A', 'A');
