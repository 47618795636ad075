-- Sample SARA -> Business codes for tries (loaded after sql/EvleTra.sql into the stand-in's evletra).
INSERT INTO causali VALUES ('F', 1, 'VENDITA'), ('NS', 2, 'NON SOGGETTA'), ('C', 3, 'CAMPIONE');
INSERT INTO magazzini VALUES ('01', 1, 'SEDE');
INSERT INTO pagamenti VALUES ('01', 1, 'RIMESSA DIRETTA');
INSERT INTO agenti VALUES ('01', 1, 'AGENTE UNO');
INSERT INTO iva VALUES ('22', 22, 'IVA 22%'), ('10', 10, 'IVA 10%');
INSERT INTO UM VALUES ('PZ', 'PZ', 'PEZZI'), ('KG', 'KG', 'CHILOGRAMMI');
INSERT INTO contropartite VALUES ('01', 7001, 'RICAVI VENDITE');
