/*
 * Tests for the staging-side logic. They cover the grid's check columns and detail rows after
 * AGGIORNA, the discount rules of GestSara.ImpostaSconto in both CNS modes, how
 * GestSara.SistemaDati moves CIG and CUP from a line to the header, and the SQL stored in the
 * formatDocume setting that builds _DOCUME_FMT.
 */
using System;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace JalteRio.Tests
{
    public class StagingTests
    {
        [Fact]
        public void AggiornaVistaMostraLeBolleConControlliERighe()
        {
            Dati.Azzera();
            Ui.ConForm(form =>
            {
                Dati.Bolla(101);
                Dati.Riga(101, 1, "ART001", newror: 9001);
                Dati.Riga(101, 2, "ART002", prezzo: 0);
                Db.Staging("INSERT INTO _DOCUME_FMT (DOCFIE, DOCDES) VALUES (9001, 'CONSEGNA')");
                Dati.Bolla(102, tipfat: "X");
                Dati.Riga(102, 1, "ART001");
                // Bolla 102 differs from 101 through TIPFAT "X" and a line unit of LT. The asserts
                // expect every check of 102 to be KO.
                Db.Staging("UPDATE _DBOLLE SET UM = 'LT' WHERE NUMBOL = 102");

                Ui.Premi(form, "btnAggiorna_Click");

                Ui.Esegui(() =>
                {
                    var vista = Ui.Campo<GridView>(form, "gridView1");
                    Assert.Equal(2, vista.RowCount);
                    int r101 = Dati.RigaGriglia(vista, 101), r102 = Dati.RigaGriglia(vista, 102);
                    Assert.Equal("OK", vista.GetRowCellValue(r101, "STATO"));
                    Assert.Equal("OK", vista.GetRowCellValue(r101, "StatoRighe"));
                    Assert.Equal("KO", vista.GetRowCellValue(r101, "StatoPrezzo"));
                    Assert.Equal(1, Convert.ToInt32(vista.GetRowCellValue(r101, "pagB")));
                    Assert.Equal("KO", vista.GetRowCellValue(r102, "STATO"));
                    Assert.Equal("KO", vista.GetRowCellValue(r102, "StatoRighe"));
                    Assert.Equal("KO", vista.GetRowCellValue(r102, "Controllo"));

                    vista.ExpandMasterRow(r101);
                    var righe = (GridView)vista.GetDetailView(r101, 0);
                    Assert.Equal(2, righe.RowCount);
                    // Detail row order isn't fixed, so the ART001 row is located by CODART before
                    // reading its columns.
                    int vite = Convert.ToString(righe.GetRowCellValue(0, "CODART")) == "ART001" ? 0 : 1;
                    Assert.Equal("CONSEGNA", righe.GetRowCellValue(vite, "DOCDES"));
                    Assert.Equal("VITE", righe.GetRowCellValue(vite, "DESETA"));
                    Assert.Equal(22, Convert.ToInt32(righe.GetRowCellValue(vite, "ivaB")));
                    Assert.Equal(7001, Convert.ToInt32(righe.GetRowCellValue(vite, "contropB")));
                    // A line without NEWROR shows an empty DOCDES rather than null.
                    Assert.Equal("", righe.GetRowCellValue(1 - vite, "DOCDES"));
                    vista.CollapseMasterRow(r101);
                });
            });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ImpostaScontoSegueLaModalita(bool cns)
        {
            Dati.Azzera();
            // Bolla 101 carries header discount 5. Its line with discount 0 takes the 5 in both
            // modes, and the line with 3 keeps it.
            Dati.Bolla(101, scocas: 5);
            Dati.Riga(101, 1, sconto: 0);
            Dati.Riga(101, 2, sconto: 3);
            Dati.Bolla(50001, codcli: 1001);
            Dati.Riga(50001, 1, sconto: 2, prezzo: 9, przori: 10);
            Dati.Bolla(50002, codcli: 1002);
            Dati.Riga(50002, 1, sconto: 4);
            Db.Staging("INSERT INTO ScontiClienti (CODCLI, SCOCLI) VALUES (1001, 7)");

            using (Ui.Imposta("CNS", cns))
                GestSara.ImpostaSconto();

            Func<decimal, int, string, decimal> valore = (n, r, c) =>
                Convert.ToDecimal(Db.ValoreStaging("SELECT " + c + " FROM _DBOLLE WHERE NUMBOL = @p0 AND NRIGO = @p1", n, r));
            Assert.Equal(5m, valore(101, 1, "SCOART"));
            Assert.Equal(3m, valore(101, 2, "SCOART"));
            // In normal mode 50001 takes client 1001's 7 from ScontiClienti, and PREBOL goes back
            // to PRZORI 10. Under CNS the line keeps 2 and 9. Bolla 50002 has no client discount,
            // so it drops to 0 in normal mode and keeps 4 under CNS.
            Assert.Equal(cns ? 2m : 7m, valore(50001, 1, "SCOART"));
            Assert.Equal(cns ? 9m : 10m, valore(50001, 1, "PREBOL"));
            Assert.Equal(cns ? 4m : 0m, valore(50002, 1, "SCOART"));
        }

        [Fact]
        public void SistemaDatiPortaCigECupDallaRigaAllaTestata()
        {
            Dati.Azzera();
            Dati.Bolla(101);
            Dati.Riga(101, 1, cig: "Z1A2B3");
            // Bolla 102 has no lines, and its CIG is expected to stay an empty string, not null.
            Dati.Bolla(102);

            GestSara.SistemaDati();

            Assert.Equal("Z1A2B3", Dati.Staging(101, "CIG"));
            Assert.Equal("CUPZ1A2B3", Dati.Staging(101, "CUP"));
            Assert.Equal("", Dati.Staging(102, "CIG"));
        }

        [Fact]
        public void FormatDocumeUnisceLeDescrizioniInOrdine()
        {
            Dati.Azzera();
            // By ROWID order 9001 comes as B then A. The expected "A\nB" therefore shows that the
            // lines are joined in DOCSEQ order, with a newline between them and none after a
            // single line.
            Db.Staging("INSERT INTO _DOCUME (ROWID, DOCFIE, DOCSEQ, DOCRIG, DOCDAT) VALUES (1, 9001, 2, 'B', NULL), (2, 9001, 1, 'A', NULL), (3, 9002, 1, 'C', NULL)");

            // The setting holds SQL text that runs directly on the staging database.
            Db.Staging(Ui.Impostazione<string>("formatDocume"));

            Assert.Equal("A\nB", Db.ValoreStaging("SELECT DOCDES FROM _DOCUME_FMT WHERE DOCFIE = 9001"));
            Assert.Equal("C", Db.ValoreStaging("SELECT DOCDES FROM _DOCUME_FMT WHERE DOCFIE = 9002"));
        }
    }
}
