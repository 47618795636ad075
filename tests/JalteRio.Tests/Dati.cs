/*
 * Puts known data into the three databases before each test and reads results back. Azzera also
 * resets Ui's answers, so a test calls it first and sets Conto or Risposte after. Bolla and Riga
 * write a staged note and its lines, BollaSara the matching SARA note. Staging and TagFat read
 * single values back, and RigaGriglia and Spunta find and tick notes in the grid of an open form.
 */
using System;
using System.Globalization;
using DevExpress.XtraGrid.Views.Grid;

namespace JalteRio.Tests
{
    /// <summary>
    /// The data each test puts into the staging database, SARA and Business: the tables are
    /// emptied and the code tables filled with the codes below.
    /// </summary>
    public static class Dati
    {
        public static void Azzera()
        {
            Ui.Azzera();
            foreach (var tabella in new[] { "_TBOLLE", "_DBOLLE", "_DOCUME", "_DOCUME_FMT", "ScontiClienti", "tblClientiSP",
                                            "tblClientiPA", "agenti", "causali", "iva", "magazzini", "pagamenti", "UM", "contropartite" })
                Db.Staging("DELETE FROM " + tabella);
            // Each entry is "table|CodSara|CodBusiness"; "iva|22|22" inserts CodSara "22",
            // CodBusiness 22 and Descrizione "iva 22".
            foreach (var codice in new[] { "causali|F|1", "causali|NS|2", "causali|C|3", "magazzini|01|1", "pagamenti|01|1",
                                           "agenti|01|1", "iva|22|22", "iva|10|10", "contropartite|01|7001" })
            {
                var c = codice.Split('|');
                Db.Staging("INSERT INTO " + c[0] + " (CodSara, CodBusiness, Descrizione) VALUES (@p0, @p1, @p2)", c[1], int.Parse(c[2]), c[0] + " " + c[1]);
            }
            // Units are written apart because their Business codes are text, which int.Parse above
            // cannot take.
            Db.Staging("INSERT INTO UM (CodSara, CodBusiness, Descrizione) VALUES ('PZ', 'PZ', 'PEZZI'), ('KG', 'KG', 'CHILI')");

            foreach (var tabella in new[] { "INFO.TBOLLE", "INFO.DBOLLE", "INFO.ANACLI", "INFO.ANARTI", "DESA.DETLIN", "INF2.TORD", "SCAD.DOCUME" })
                Db.Sara("DELETE FROM " + tabella);
            // Customer 1001 has Business account 4010001 in CLIVAR__2; customer 1003 has none.
            Db.Sara("INSERT INTO INFO.ANACLI (CODCLI, RAGSOC, CLIVAR__2, CLIDIR) VALUES (1001, 'ROSSI SRL', '4010001', 'VIA ROMA 1'), (1003, 'VERDI SNC', '', 'PIAZZA GARIBALDI 3')");
            Db.Sara("INSERT INTO INFO.ANARTI (CODART, DESART, IVAART, TAGCON, UM, ARTFIL__1) VALUES ('ART001', 'VITE 10MM', '22', '01', 'PZ', '123456'), ('ART002', 'OLIO', '10', '01', 'KG', '')");
            Db.Sara("INSERT INTO DESA.DETLIN (DLCODA, DLDESA, DLDES1) VALUES ('ART001', 'VITE', 'ZINCATA')");

            Db.Business("DELETE FROM testmag");
            // ART001 is kept in Business while every other article is removed.
            Db.Business("DELETE FROM articoli WHERE ar_codart <> 'ART001'");
        }

        /// <summary>A staged note of customer 1001 dated 15 March 2024, with its Business account.</summary>
        public static void Bolla(decimal numero, string codbus = "4010001", string tipfat = "F", string stato = "", int codcli = 1001, decimal scocas = 0)
        {
            // Every staged header has ROWID 1 and the date parts "24", "03" and "15". @p0 to @p5
            // are codcli, numero, tipfat, codbus, scocas and stato, and stato fills StatoLogo.
            Db.Staging("INSERT INTO _TBOLLE (ROWID, CODCLI, RAGSOC, NUMBOL, AABOL, MMBOL, GGBOL, TIPFAT, CODMA, PROVBO, PAGBOL, RAPBOL, ESENBO, " +
                       "TAGFAT, CODBUS, SCOCAS, StatoLogo, StatoAltro, CIG, CUP, CLIDIR, DEST) " +
                       "VALUES (1, @p0, 'ROSSI SRL', @p1, '24', '03', '15', @p2, '01', 'MI', '01', '01', '', 0, @p3, @p4, @p5, '', '', '', '', '')",
                       codcli, numero, tipfat, codbus, scocas, stato);
        }

        /// <summary>A staged line: ART001 (VAT 22, PZ) or ART002 (VAT 10, KG).</summary>
        public static void Riga(decimal numero, int riga, string articolo = "ART001", decimal qta = 10, decimal prezzo = 2.5m,
                                decimal sconto = 0, decimal? przori = null, int newror = 0, string cig = "", string riford = "")
        {
            bool vite = articolo == "ART001";
            // @p0 fills both ROWID and NRIGO with riga. PRZORI takes prezzo when przori is null
            // (2.5 by default). CUP is "CUP" followed by cig, e.g. "Z1" gives "CUPZ1", and stays
            // empty with no CIG. ART001 gets category "123456", as ARTFIL__1 in ANARTI.
            Db.Staging("INSERT INTO _DBOLLE (ROWID, NUMBOL, NRIGO, CODART, DESART, DLDESA, DLDES1, QTA, PREBOL, SCOART, BOALIQ, IVAART, DBODES, " +
                       "NUMORD, RIFORD, NEWROR, TAGCON, UM, PRZORI, CIG, CUP, CATEGORIA) " +
                       "VALUES (@p0, @p1, @p0, @p2, @p3, @p4, '', @p5, @p6, @p7, '', @p8, '', 0, @p9, @p10, '01', @p11, @p12, @p13, @p14, @p15)",
                       riga, numero, articolo, vite ? "VITE 10MM" : "OLIO", vite ? "VITE" : "OLIO", qta, prezzo, sconto,
                       vite ? "22" : "10", riford, newror, vite ? "PZ" : "KG", (object)przori ?? prezzo, cig, cig == "" ? "" : "CUP" + cig,
                       vite ? "123456" : "");
        }

        /// <summary>A SARA note of customer 1001 on the given date, with one ART001 line.</summary>
        public static void BollaSara(decimal numero, string data, int tagfat = 0, int newror = 0)
        {
            // "2024-03-15" is written as year "24", month "03" and day "15", in the order of the ?
            // marks.
            var giorno = DateTime.ParseExact(data, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            Db.Sara("INSERT INTO INFO.TBOLLE (NUMBOL, CODCLI, AABOL, MMBOL, GGBOL, TIPFAT, CODMA, PROVBO, PAGBOL, RAPBOL, TAGFAT, SCOCAS, DEST, DESTCI, DESTIN) " +
                    "VALUES (?, 1001, ?, ?, ?, 'F', '01', 'MI', '01', '01', ?, 0, 'ROSSI', 'MILANO', 'VIA ROMA 1')",
                    numero, giorno.ToString("yy"), giorno.ToString("MM"), giorno.ToString("dd"), tagfat);
            Db.Sara("INSERT INTO INFO.DBOLLE (NUMBOL, NRIGO, CODART, QTA, PREBOL, SCOART, BOALIQ, DBODES, NUMORD, NEWROR) VALUES (?, 1, 'ART001', 10, 2.5, 0, '22', 'VITE', 0, ?)",
                    numero, newror);
        }

        public static object Staging(decimal numero, string colonna)
        {
            // The column name goes into the SQL text; ExecuteScalar gives null when no note has
            // that number.
            return Db.ValoreStaging("SELECT " + colonna + " FROM _TBOLLE WHERE NUMBOL = @p0", numero);
        }

        public static int TagFat(decimal numero)
        {
            // Convert.ToInt32 turns null into 0, so a note missing from SARA reads like an
            // untagged one.
            return Convert.ToInt32(Db.ValoreSara("SELECT TAGFAT FROM INFO.TBOLLE WHERE NUMBOL = ?", numero));
        }

        /// <summary>The row handle of a note among the rows the grid shows, or -1.</summary>
        public static int RigaGriglia(GridView vista, decimal numero)
        {
            // Rows filtered out of the view are not counted, so a hidden note gives -1.
            for (int r = 0; r < vista.RowCount; r++)
                if (Convert.ToDecimal(vista.GetRowCellValue(r, "NUMBOL")) == numero)
                    return r;
            return -1;
        }

        /// <summary>Ticks the given notes in the main grid of the open form.</summary>
        public static void Spunta(FrmEvleTra form, params decimal[] numeri)
        {
            // Selecting rows must happen on the UI thread, where the grid lives.
            Ui.Esegui(() =>
            {
                var vista = Ui.Campo<GridView>(form, "gridView1");
                foreach (var n in numeri)
                    vista.SelectRow(RigaGriglia(vista, n));
            });
        }
    }
}
