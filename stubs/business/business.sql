-- Stand-in for the Business ERP database (catalog TEST, PostgreSQL database `test`): only the
-- tables the program (testmag) and the web-service stand-in (server.py) use, with sample data.

-- Documents. The program reads tm_tipork, tm_serie, tm_anno, tm_numdoc, tm_numfat, tm_flfatt;
-- the service also stores the header fields it receives.
CREATE TABLE testmag (
    tm_tipork   varchar(1)  NOT NULL,
    tm_serie    varchar(3)  NOT NULL,
    tm_anno     integer     NOT NULL,
    tm_numdoc   integer     NOT NULL,
    tm_numfat   integer,
    tm_flfatt   varchar(1)  NOT NULL DEFAULT 'N',
    tm_datdoc   date        NOT NULL,
    tm_codditt  varchar(20),
    tm_conto    integer     NOT NULL,
    tm_codpaga  integer,
    tm_agente   integer,
    tm_tipobf   integer,
    tm_riferim  varchar(50),
    tm_riferimpa varchar(50),
    tm_cig      varchar(20),
    tm_cup      varchar(20),
    PRIMARY KEY (tm_tipork, tm_serie, tm_anno, tm_numdoc)
);

-- Document lines.
CREATE TABLE righemag (
    rm_tipork   varchar(1)  NOT NULL,
    rm_serie    varchar(3)  NOT NULL,
    rm_anno     integer     NOT NULL,
    rm_numdoc   integer     NOT NULL,
    rm_riga     integer     NOT NULL,
    rm_codart   varchar(50) NOT NULL,
    rm_descr    varchar(200),
    rm_note     text,
    rm_unmis    varchar(10),
    rm_quant    numeric(18,4) NOT NULL DEFAULT 0,
    rm_prezzo   numeric(18,4) NOT NULL DEFAULT 0,
    rm_sconto1  numeric(9,4)  NOT NULL DEFAULT 0,
    rm_codiva   integer,
    rm_magaz    integer,
    PRIMARY KEY (rm_tipork, rm_serie, rm_anno, rm_numdoc, rm_riga),
    FOREIGN KEY (rm_tipork, rm_serie, rm_anno, rm_numdoc) REFERENCES testmag ON DELETE CASCADE
);

-- Accounts (customers and others).
CREATE TABLE conti (
    co_conto    integer PRIMARY KEY,
    co_descr    varchar(100)
);

-- Articles.
CREATE TABLE articoli (
    ar_codart   varchar(50) PRIMARY KEY,
    ar_codditt  varchar(20),
    ar_descr    varchar(200),
    ar_unmis    varchar(10),
    ar_codiva   integer,
    ar_controp  integer,
    ar_perqta   numeric(18,4) NOT NULL DEFAULT 1,
    ar_gruppo   integer NOT NULL DEFAULT 0,
    ar_sottogruppo integer NOT NULL DEFAULT 0
);

-- Sessions opened by Inizializza.
CREATE TABLE sessioni (
    se_id       serial PRIMARY KEY,
    se_utente   varchar(100),
    se_aperta   timestamp NOT NULL DEFAULT now()
);

INSERT INTO conti VALUES
    (4010001, 'ROSSI SRL'),
    (4010002, 'CLIENTE DI PROVA'),
    (9019999, 'BIANCHI SPA'),
    (9010082, 'CONTO CNS');

INSERT INTO articoli VALUES
    ('ART001', 'PRIROVEX', 'VITE 10MM', 'PZ', 22, 7001, 1, 1234, 123456);
