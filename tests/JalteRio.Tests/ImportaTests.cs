/*
 * Integration tests for the IMPORTA action of FrmEvleTra, which copies bolle and their lines from
 * the SARA tables (INFO.TBOLLE, INFO.DBOLLE, SCAD.DOCUME) into the staging tables. Each test
 * resets data with Dati.Azzera, seeds SARA rows, opens the form through Ui.ConForm and calls
 * Importa. Importa fills the date range and year before pressing the button. Copiate then reads
 * back which bolle numbers reached _TBOLLE, and the tests check the filters, the kept staged rows,
 * the joined descriptions and the grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace JalteRio.Tests
{
    public class ImportaTests
    {
        /// <summary>Sets the range 1 December 2023 - 20 April 2024 and the year 24, then presses IMPORTA.</summary>
        internal static void Importa(FrmEvleTra form)
        {
            // The three fields are set inside one Ui.Esegui call before Ui.Premi runs the handler
            // by name, so the handler reads the new range and the two-digit year "24".
            Ui.Esegui(() =>
            {
                Ui.Campo<DateEdit>(form, "dtInizio").DateTime = new DateTime(2023, 12, 1);
                Ui.Campo<DateEdit>(form, "dtFine").DateTime = new DateTime(2024, 4, 20);
                Ui.Campo<TextBox>(form, "txtAnno").Text = "24";
            });
            Ui.Premi(form, "btnImport_Click");
        }

        static decimal[] Copiate()
        {
            // STRING_AGG gives NULL on an empty _TBOLLE, which comes back as DBNull. The double
            // cast writes whole numbers such as "101" rather than a decimal form.
            var numeri = Db.ValoreStaging("SELECT STRING_AGG(CAST(CAST(NUMBOL AS int) AS varchar(10)), ',') FROM _TBOLLE");
            // An empty table yields an empty array. Otherwise the numbers are sorted ascending, so
            // the asserts don't depend on the order STRING_AGG uses.
            return numeri is DBNull ? new decimal[0] : ((string)numeri).Split(',').Select(decimal.Parse).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void ImportaCopiaLeBolleDelPeriodoConRigheEDescrizioni()
        {
            Dati.Azzera();
            Dati.BollaSara(101, "2024-03-15", newror: 9001);
            Db.Sara("INSERT INTO INFO.DBOLLE (NUMBOL, NRIGO, CODART, QTA, PREBOL, SCOART, BOALIQ, DBODES, NUMORD, NEWROR) VALUES (101, 2, 'ART002', 3, 4.2, 0, '', 'OLIO', 0, 0)");
            // The four rows are inserted out of DOCSEQ order. They include a '#NOTA' row and a row
            // of another DOCPRG, so the expected "A\nB" proves that the import orders by DOCSEQ
            // and drops those two rows.
            Db.Sara("INSERT INTO SCAD.DOCUME (DOCFIE, DOCPRG, DOCSEQ, DOCRIG, DOCDAT) VALUES ('9001', 'O_CGES RG-', 2, 'B', NULL), " +
                    "('9001', 'O_CGES RG-', 1, 'A', NULL), ('9001', 'O_CGES RG-', 3, '#NOTA', NULL), ('9001', 'ALTRO', 4, 'X', NULL)");
            Dati.BollaSara(102, "2024-01-10", tagfat: -2);
            // 15 December 2023 is inside the date range but is still excluded, so the year "24"
            // filters on its own apart from the dates.
            Dati.BollaSara(103, "2023-12-15");              // other year
            Dati.BollaSara(104, "2024-04-25");              // after the range
            Dati.BollaSara(105, "2024-03-16", tagfat: 7);   // invoiced
            Dati.BollaSara(106, "2024-03-17", tagfat: -3);  // final state
            Dati.BollaSara(107, "2024-03-18", tagfat: -1);  // checked, staged as "C"
            Dati.Bolla(107, stato: "C");
            // Changing RAGSOC in staging marks the existing row. The check on 107 later shows the
            // import keeps a staged "C" row instead of overwriting it from SARA.
            Db.Staging("UPDATE _TBOLLE SET RAGSOC = 'GIA CONTROLLATA' WHERE NUMBOL = 107");
            Dati.Bolla(108);                                // staged earlier, no longer in SARA's range
            Ui.ConForm(form =>
            {
                Importa(form);

                Assert.Contains("Effettuata correttamente l'importazione della tabella INFO.TBOLLE da Sara", Ui.Messaggi);
                // Only 101, 102 (TAGFAT -2) and 107 survive. 108 vanishes even though it was
                // staged earlier, so staging rows outside SARA's selection are removed.
                Assert.Equal(new decimal[] { 101, 102, 107 }, Copiate());
                Assert.Equal("GIA CONTROLLATA", Dati.Staging(107, "RAGSOC"));
                Assert.Equal("4010001", Dati.Staging(101, "CODBUS"));
                // Bolla 101 ends with two lines: the one BollaSara creates plus the explicitly
                // inserted NRIGO 2.
                Assert.Equal(2, Convert.ToInt32(Db.ValoreStaging("SELECT COUNT(1) FROM _DBOLLE WHERE NUMBOL = 101")));
                Assert.Equal("A\nB", Db.ValoreStaging("SELECT DOCDES FROM vw_DBOLLE WHERE NUMBOL = 101 AND NRIGO = 1"));
                Ui.Esegui(() => Assert.Equal(3, Ui.Campo<GridView>(form, "gridView1").RowCount));
            });
        }

        [Fact]
        public void ImportaSenzaDescrizioniOSenzaBolleVaAFondo()
        {
            Dati.Azzera();
            Dati.BollaSara(101, "2024-03-15");              // its only line has NEWROR 0
            Db.Sara("UPDATE INFO.TBOLLE SET SCOCAS = 4 WHERE NUMBOL = 101");
            Ui.ConForm(form =>
            {
                Importa(form);

                Assert.Contains("Effettuata correttamente l'importazione della tabella INFO.TBOLLE da Sara", Ui.Messaggi);
                Assert.Equal(new decimal[] { 101 }, Copiate());
                Assert.Equal(4m, Convert.ToDecimal(Db.ValoreStaging("SELECT SCOART FROM _DBOLLE WHERE NUMBOL = 101 AND NRIGO = 1")));

                Ui.Messaggi.Clear();
                // With both SARA tables emptied, the second import has nothing to copy and must
                // still report success.
                Db.Sara("DELETE FROM INFO.DBOLLE");
                Db.Sara("DELETE FROM INFO.TBOLLE");
                Importa(form);

                Assert.Contains("Effettuata correttamente l'importazione della tabella INFO.TBOLLE da Sara", Ui.Messaggi);
            });
        }

        [Fact]
        public void ImportaInModalitaCnsCopiaSoloDa50000()
        {
            Dati.Azzera();
            Dati.BollaSara(101, "2024-03-15", newror: 9001);
            Dati.BollaSara(50001, "2024-03-15", newror: 9003);
            // The CNS setting is true for this import only. Bolla 101, below 50000, is skipped,
            // and so are its lines, as the single _DBOLLE row shows.
            using (Ui.Imposta("CNS", true))
                Ui.ConForm(Importa);

            Assert.Equal(new decimal[] { 50001 }, Copiate());
            Assert.Equal(1, Convert.ToInt32(Db.ValoreStaging("SELECT COUNT(1) FROM _DBOLLE")));
        }
    }
}
