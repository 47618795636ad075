-- Stand-in for the SARA database: the tables and columns EvleTra reads and writes over ODBC
-- (DSN DITTADB, through stubs/sara/proxy.py), SARA's `&` string join and IF(), and sample notes.
-- Loaded by stubs/avvia.sh into the PostgreSQL database `sara`.

-- SARA joins strings with `a & b`; char/varchar operands reach text through implicit casts.
CREATE OPERATOR & (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
CREATE FUNCTION "if"(boolean, anyelement, anyelement) RETURNS anyelement
    LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $1 THEN $2 ELSE $3 END';

CREATE SCHEMA info;
CREATE SCHEMA desa;
CREATE SCHEMA inf2;
CREATE SCHEMA scad;

CREATE TABLE info.anacli (
    rowid serial, codcli integer PRIMARY KEY, ragsoc varchar(60),
    clivar__2 varchar(20) NOT NULL DEFAULT '', clidir varchar(200));

CREATE TABLE info.anarti (
    rowid serial, codart varchar(20) PRIMARY KEY, desart varchar(80), ivaart varchar(4),
    tagcon varchar(4), um varchar(4), artfil__1 varchar(20) NOT NULL DEFAULT '');

-- A note's date is three two-character parts; TAGFAT is its state (0 new, ValoreStato
-- checked, ValoreStatoFINALE final, an invoice number once invoiced).
CREATE TABLE info.tbolle (
    rowid serial, numbol numeric(10,0) PRIMARY KEY, codcli integer NOT NULL,
    aabol char(2) NOT NULL, mmbol char(2) NOT NULL, ggbol char(2) NOT NULL,
    tipfat varchar(4), codma varchar(4), provbo varchar(4), pagbol varchar(4), rapbol varchar(4),
    esenbo varchar(4) NOT NULL DEFAULT '', tagfat integer NOT NULL DEFAULT 0,
    scocas numeric(6,2) NOT NULL DEFAULT 0,
    dest varchar(60) NOT NULL DEFAULT '', destci varchar(40) NOT NULL DEFAULT '',
    destin varchar(60) NOT NULL DEFAULT '');

-- NEWROR > 0 points at the SCAD.DOCUME rows whose DOCFIE holds the same number as text.
CREATE TABLE info.dbolle (
    rowid serial, numbol numeric(10,0) NOT NULL, nrigo integer NOT NULL, codart varchar(20),
    qta numeric(15,3) NOT NULL DEFAULT 0, prebol numeric(15,4) NOT NULL DEFAULT 0,
    scoart numeric(6,2) NOT NULL DEFAULT 0, boaliq varchar(4) NOT NULL DEFAULT '',
    dbodes varchar(80) NOT NULL DEFAULT '', numord integer NOT NULL DEFAULT 0,
    newror integer NOT NULL DEFAULT 0, PRIMARY KEY (numbol, nrigo));

CREATE TABLE desa.detlin (
    rowid serial, dlcoda varchar(20) PRIMARY KEY, dldesa varchar(80), dldes1 varchar(80));

CREATE TABLE inf2.tord (
    rowid serial, numord integer PRIMARY KEY, riford varchar(60),
    rfocnt__2 varchar(20) NOT NULL DEFAULT '', rfocnt__3 varchar(20) NOT NULL DEFAULT '');

CREATE TABLE scad.docume (
    rowid serial, docfie varchar(12) NOT NULL, docprg varchar(12) NOT NULL, docseq integer NOT NULL,
    docrig varchar(80) NOT NULL DEFAULT '', docdat date);

-- Sample data (codes as in the shared sample data; today 2026-12-13, the last month is year '26').
INSERT INTO info.anacli (codcli, ragsoc, clivar__2, clidir) VALUES
    (1001, 'ROSSI SRL', '4010001', 'VIA ROMA 1 - MILANO'),
    (1002, 'BIANCHI SPA', '9019999', 'CORSO ITALIA 22 - TORINO'),
    (1003, 'VERDI SNC', '', 'PIAZZA GARIBALDI 3 - PARMA');

INSERT INTO info.anarti (codart, desart, ivaart, tagcon, um, artfil__1) VALUES
    ('ART001', 'VITE 10MM', '22', '01', 'PZ', '123456'),
    ('ART002', 'OLIO', '10', '01', 'KG', '');

INSERT INTO desa.detlin (dlcoda, dldesa, dldes1) VALUES ('ART001', 'VITE ZINCATA', 'TESTA ESAGONALE');

INSERT INTO inf2.tord (numord, riford, rfocnt__2, rfocnt__3) VALUES
    (501, 'ORDINE 501 DEL 05/11/26', 'Z1A2B3C4D5', 'J12F34000010001');

INSERT INTO info.tbolle (numbol, codcli, aabol, mmbol, ggbol, tipfat, codma, provbo, pagbol, rapbol,
                         tagfat, scocas, dest, destci, destin) VALUES
    (1001, 1001, '26', '11', '20', 'F',  '01', 'MI', '01', '01',  0, 0, 'ROSSI SRL', 'MILANO', 'VIA ROMA 1'),
    (1002, 1002, '26', '12', '01', 'NS', '01', 'TO', '01', '01',  0, 5, 'BIANCHI SPA', 'TORINO', 'CORSO ITALIA 22'),
    (1003, 1003, '26', '12', '05', 'C',  '01', 'PR', '01', '01', -2, 0, 'VERDI SNC', 'PARMA', 'PIAZZA GARIBALDI 3'),
    (1004, 1001, '26', '12', '02', 'F',  '01', 'MI', '01', '01', -1, 0, '', '', ''),   -- checked: left out
    (1005, 1001, '26', '10', '15', 'F',  '01', 'MI', '01', '01',  0, 0, '', '', ''),   -- before the range
    (1006, 1002, '26', '11', '25', 'F',  '01', 'TO', '01', '01', 37, 0, '', '', ''),   -- invoiced: left out
    (50001, 1001, '26', '12', '10', 'F', '01', 'MI', '01', '01',  0, 0, 'ROSSI SRL', 'MILANO', 'VIA ROMA 1');

INSERT INTO info.dbolle (numbol, nrigo, codart, qta, prebol, scoart, boaliq, dbodes, numord, newror) VALUES
    (1001, 1, 'ART001', 100, 0.15, 0, '22', 'VITE 10MM', 501, 9001),
    (1001, 2, 'ART002', 12.5, 4.2, 10, '', 'OLIO', 0, 0),
    (1002, 1, 'ART001', 50, 0.15, 0, '22', 'VITE 10MM', 0, 9002),
    (1003, 1, 'ART002', 1, 0, 0, '10', 'OLIO CAMPIONE', 0, 0),
    (1004, 1, 'ART001', 10, 0.15, 0, '22', 'VITE 10MM', 0, 0),
    (1005, 1, 'ART001', 10, 0.15, 0, '22', 'VITE 10MM', 0, 0),
    (1006, 1, 'ART002', 3, 4.2, 0, '10', 'OLIO', 0, 0),
    (50001, 1, 'ART001', 200, 0.14, 0, '22', 'VITE 10MM', 0, 9003),
    (50001, 2, 'ART002', 5, 4.0, 0, '', 'OLIO', 0, 0);

INSERT INTO scad.docume (docfie, docprg, docseq, docrig, docdat) VALUES
    ('9001', 'O_CGES RG-', 2, 'CONSEGNA AL PIANO', '2026-11-20'),
    ('9001', 'O_CGES RG-', 1, 'RIF. VOSTRO ORDINE 501', '2026-11-20'),
    ('9001', 'O_CGES RG-', 3, '#NOTA INTERNA', '2026-11-20'),
    ('9001', 'ALTRO', 1, 'ALTRO PROGRAMMA', '2026-11-20'),
    ('9002', 'O_CGES RG-', 1, 'MERCE NON SOGGETTA', '2026-12-01'),
    ('9003', 'O_CGES RG-', 1, 'CONSEGNA URGENTE', '2026-12-10');
