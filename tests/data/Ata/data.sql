-- The A330 test AMM: chapter 21 > section 21-51 > two tasks (the first one with a sheet), and its highlights.
INSERT INTO REFITEMS (KEY, FORMATTEDKEY, ATAKEY, TITLE, TYPE, PARENTKEY, REVDATE, CHG, EFFRG, MANUAL, TEXT) VALUES
 ('21', '21', '21', 'AIR CONDITIONING', 'CHAPTER', '', '2024-03-01', 'U', '', 'AMM', ''),
 ('21-51', '21-51', '21-51', 'COOLING', 'SECTION', '21', '2024-03-01', 'U', '', 'AMM', ''),
 ('21-51-00-710-801', 'TASK 21-51-00-710-801', '21-51-00', 'OPERATIONAL TEST OF THE PACK', 'TASK', '21-51', '2024-03-01', 'U', '', 'AMM', 'Make sure that the pack valve opens. Do the functional test.'),
 ('21-51-00-720-801', 'TASK 21-51-00-720-801', '21-51-00', 'FUNCTIONAL TEST OF THE PACK VALVE', 'TASK', '21-51', '2024-03-01', 'U', '', 'AMM', 'Measure the flow at the outlet of the valve.'),
 ('21-51-00-710-802', 'TASK 21-51-00-710-802', '21-51-00', 'OPERATIONAL TEST OF THE PACK (POST MOD)', 'TASK', '21-51', '2024-03-01', 'U', '900999', 'AMM', 'Measure the flow of the pack after the mod.');
INSERT INTO HIGHLIGHTS VALUES ('AMM', '21', '', 'FUNCTIONAL TEST OF THE PACK VALVE', '21-51-00-720-801', 'TASK', 'Flow value changed', 'R', 'ALL');
