-- EvleTra staging database: the notes copied from SARA, the SARA -> Business code tables and the two
-- views the main window shows. Plain SQL that SQL Server and PostgreSQL both run (on SQL Server run
-- each CREATE VIEW as a batch of its own).
-- The bulk copies have no column mappings: the columns of _TBOLLE, _DBOLLE and _DOCUME are in the
-- order of GestSara's SELECTs.

CREATE TABLE _TBOLLE (
    ROWID int,
    CODCLI int,
    RAGSOC varchar(100),
    NUMBOL numeric(10,0) NOT NULL,
    AABOL varchar(4),
    MMBOL varchar(4),
    GGBOL varchar(4),
    TIPFAT varchar(10),
    CODMA varchar(10),
    PROVBO varchar(10),
    PAGBOL varchar(10),
    RAPBOL varchar(10),
    ESENBO varchar(10),
    TAGFAT int,
    CODBUS varchar(20),          -- text, as SARA's CLIVAR__2; blank becomes NULL after the copy
    SCOCAS numeric(5,2),
    StatoLogo varchar(1) DEFAULT '' NOT NULL,
    StatoAltro varchar(1) DEFAULT '' NOT NULL,
    CIG varchar(30),
    CUP varchar(30),
    CLIDIR varchar(500),
    DEST varchar(500)
);

CREATE TABLE _DBOLLE (
    ROWID int,
    NUMBOL numeric(10,0) NOT NULL,
    NRIGO int,
    CODART varchar(30),
    DESART varchar(100),
    DLDESA varchar(100),
    DLDES1 varchar(100),
    QTA numeric(15,3),
    PREBOL numeric(15,5),
    SCOART numeric(5,2),
    BOALIQ varchar(10),
    IVAART varchar(10),
    DBODES varchar(100),
    NUMORD numeric(10,0),
    RIFORD varchar(100),
    NEWROR numeric(10,0),
    TAGCON varchar(10),
    UM varchar(10),
    PRZORI numeric(15,5),
    CIG varchar(30),
    CUP varchar(30),
    CATEGORIA varchar(20)
);

CREATE TABLE _DOCUME (
    ROWID int,
    DOCFIE float,
    DOCSEQ int,
    DOCRIG varchar(200),
    DOCDAT date
);

-- One row per DOCFIE: its DOCRIG rows joined by line feeds (Settings.formatDocume).
CREATE TABLE _DOCUME_FMT (
    DOCFIE float,
    DOCDES varchar(1000)
);

CREATE TABLE ScontiClienti (CODCLI int NOT NULL, SCOCLI numeric(5,2) NOT NULL);
CREATE TABLE tblClientiSP (CodCli int NOT NULL);
CREATE TABLE tblClientiPA (CodCli int NOT NULL);

-- SARA code -> Business code and description (GestSara.Tabelle, and contropartite for TAGCON).
CREATE TABLE agenti (CodSara varchar(10) PRIMARY KEY, CodBusiness int NOT NULL, Descrizione varchar(60));
CREATE TABLE causali (CodSara varchar(10) PRIMARY KEY, CodBusiness int NOT NULL, Descrizione varchar(60));
CREATE TABLE iva (CodSara varchar(10) PRIMARY KEY, CodBusiness int NOT NULL, Descrizione varchar(60));
CREATE TABLE magazzini (CodSara varchar(10) PRIMARY KEY, CodBusiness int NOT NULL, Descrizione varchar(60));
CREATE TABLE pagamenti (CodSara varchar(10) PRIMARY KEY, CodBusiness int NOT NULL, Descrizione varchar(60));
CREATE TABLE UM (CodSara varchar(10) PRIMARY KEY, CodBusiness varchar(10) NOT NULL, Descrizione varchar(60));
CREATE TABLE contropartite (CodSara varchar(10) PRIMARY KEY, CodBusiness int NOT NULL, Descrizione varchar(60));

-- The lines with their Business codes; a missing code is NULL. IVAART shows as its code ivaArt.
CREATE VIEW vw_DBOLLE AS
SELECT d.ROWID, d.NUMBOL, d.NRIGO, d.CODART, d.DESART, d.DLDESA, d.DLDES1, d.QTA, d.PREBOL, d.SCOART,
    d.BOALIQ, d.DBODES, d.NUMORD, d.RIFORD, d.NEWROR, d.TAGCON, d.UM, d.PRZORI, d.CIG, d.CUP,
    d.CATEGORIA,
    ltrim(rtrim(CONCAT(rtrim(d.DLDESA), ' ', rtrim(d.DLDES1)))) AS DESETA,
    CASE WHEN d.PREBOL IS NULL OR d.PREBOL = 0 THEN 'KO' ELSE 'OK' END AS statoPRZ,
    CASE WHEN rtrim(d.BOALIQ) <> '' THEN rtrim(d.BOALIQ) ELSE rtrim(d.IVAART) END AS CODIVA,
    i.CodBusiness AS ivaB,
    i.Descrizione AS IVA,
    ia.CodBusiness AS ivaArt,
    c.Descrizione AS CONTROP,
    c.CodBusiness AS contropB,
    u.CodBusiness AS UMB,
    COALESCE(f.DOCDES, '') AS DOCDES
FROM _DBOLLE d
LEFT JOIN iva i ON i.CodSara = CASE WHEN rtrim(d.BOALIQ) <> '' THEN rtrim(d.BOALIQ) ELSE rtrim(d.IVAART) END
LEFT JOIN iva ia ON ia.CodSara = rtrim(d.IVAART)
LEFT JOIN contropartite c ON c.CodSara = rtrim(d.TAGCON)
LEFT JOIN UM u ON u.CodSara = rtrim(d.UM)
LEFT JOIN _DOCUME_FMT f ON f.DOCFIE = d.NEWROR;

-- The headers with their Business codes and checks: STATO is KO when a code or CODBUS is missing,
-- StatoRighe when a line lacks its VAT, account or unit code, StatoPrezzo when a price is 0.
CREATE VIEW vw_TBOLLE AS
SELECT h.*,
    CASE WHEN h.STATO = 'KO' OR h.StatoRighe = 'KO' THEN 'KO' ELSE 'OK' END AS Controllo
FROM (
    SELECT t.ROWID, t.CODCLI, t.RAGSOC, t.NUMBOL, t.AABOL, t.MMBOL, t.GGBOL, t.TIPFAT, t.CODMA, t.PROVBO,
        t.PAGBOL, t.RAPBOL, t.ESENBO, t.TAGFAT, t.CODBUS, t.SCOCAS, t.StatoLogo, t.StatoAltro, t.CIG,
        t.CUP, t.CLIDIR, t.DEST,
        CONCAT(t.GGBOL, '/', t.MMBOL, '/', t.AABOL) AS DataBOL,
        ca.CodBusiness AS causB,
        ca.Descrizione AS causale,
        t.CODMA AS CODMAG,
        ma.CodBusiness AS magB,
        ma.Descrizione AS magazzino,
        pa.CodBusiness AS pagB,
        pa.Descrizione AS pagamento,
        ag.CodBusiness AS ageB,
        ag.Descrizione AS agente,
        CASE WHEN ca.CodBusiness IS NULL OR ma.CodBusiness IS NULL OR pa.CodBusiness IS NULL
                OR ag.CodBusiness IS NULL OR COALESCE(rtrim(t.CODBUS), '') = '' THEN 'KO' ELSE 'OK' END AS STATO,
        CASE WHEN EXISTS (SELECT 1 FROM vw_DBOLLE r WHERE r.NUMBOL = t.NUMBOL
                AND (r.ivaB IS NULL OR r.contropB IS NULL OR r.UMB IS NULL)) THEN 'KO' ELSE 'OK' END AS StatoRighe,
        CASE WHEN EXISTS (SELECT 1 FROM vw_DBOLLE r WHERE r.NUMBOL = t.NUMBOL AND r.statoPRZ = 'KO')
            THEN 'KO' ELSE 'OK' END AS StatoPrezzo
    FROM _TBOLLE t
    LEFT JOIN causali ca ON ca.CodSara = rtrim(t.TIPFAT)
    LEFT JOIN magazzini ma ON ma.CodSara = rtrim(t.CODMA)
    LEFT JOIN pagamenti pa ON pa.CodSara = rtrim(t.PAGBOL)
    LEFT JOIN agenti ag ON ag.CodSara = rtrim(t.RAPBOL)
) h;
