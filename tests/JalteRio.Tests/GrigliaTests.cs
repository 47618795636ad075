/*
 * Checks the main grid's commands and filters against the databases. Each test stages notes with
 * the local Bolla, opens the main window with Ui.ConForm, ticks rows with Dati.Spunta and calls
 * the button's handler with Ui.Premi. It then reads StatoLogo or CODBUS from staging, TAGFAT from
 * SARA and the dialog texts from Ui.Messaggi. Breaking the program's SARA setting with Ui.Imposta
 * makes its updates fail, while Db still reaches SARA through the configuration file.
 */
using System;
using DevExpress.XtraGrid.Views.Grid;
using Janus.Windows.EditControls;
using Xunit;

namespace JalteRio.Tests
{
    public class GrigliaTests
    {
        /// <summary>Stages a note and puts it into SARA with the TAGFAT its state gives.</summary>
        static void Bolla(decimal numero, string stato = "", string codbus = "4010001", string tipfat = "F")
        {
            Dati.Bolla(numero, codbus, tipfat, stato);
            Dati.Riga(numero, 1);
            // TAGFAT is 0 for a note with no state and -1 for any state, e.g. "I" gives -1.
            Dati.BollaSara(numero, "2024-03-15", stato == "" ? 0 : -1);
        }

        [Fact]
        public void ControllateSegnaLeBolleSpuntateEMuoveTagfat()
        {
            Dati.Azzera();
            Bolla(201);
            Bolla(202);
            Bolla(203);
            Ui.ConForm(form =>
            {
                Dati.Spunta(form, 201, 202);
                Ui.Premi(form, "btnControllate_Click");
            });

            // Only the ticked notes 201 and 202 get state "C" and TAGFAT -1.
            Assert.Equal("C", Dati.Staging(201, "StatoLogo"));
            Assert.Equal("C", Dati.Staging(202, "StatoLogo"));
            Assert.Equal("", Dati.Staging(203, "StatoLogo"));
            Assert.Equal(-1, Dati.TagFat(201));
            Assert.Equal(0, Dati.TagFat(203));
            Assert.Empty(Ui.Messaggi);

            // A database error while setting the state is shown.
            using (Ui.Imposta("cnnSara", "Dsn=NESSUNA"))
                Ui.ConForm(form =>
                {
                    Dati.Spunta(form, 203);
                    Ui.Premi(form, "btnControllate_Click");
                });
            // Exactly one message, and staging keeps no state when the SARA update fails.
            Assert.StartsWith("Errore, durante l'impostazione dello stato", Assert.Single(Ui.Messaggi));
            Assert.Equal("", Dati.Staging(203, "StatoLogo"));
        }

        [Fact]
        public void ControllateRifiutaLeBolleNonPronte()
        {
            Dati.Azzera();
            Bolla(210);
            Bolla(211, stato: "I");
            Bolla(212, tipfat: "X");
            Bolla(213, codbus: "");
            // The note is first staged with an empty code, then the code is set to NULL.
            Db.Staging("UPDATE _TBOLLE SET CODBUS = NULL WHERE NUMBOL = 213");
            const string ko = "Errore, l'elenco contiene righe con stato KO, toglierle dall'elenco e riprovare";
            // A note without CODBUS is also KO in the view.
            foreach (var caso in new[] { new { Bolla = 211m, Messaggi = new[] { "Errore, l'elenco contiene righe già inviate a Business" } },
                                         new { Bolla = 212m, Messaggi = new[] { ko } },
                                         new { Bolla = 213m, Messaggi = new[] { ko, "Errore, l'elenco contiene righe senza codice cliente Business" } } })
            {
                // ConForm does not clear the messages, so each case starts empty.
                Ui.Messaggi.Clear();
                Ui.ConForm(form =>
                {
                    // Unticked, so note 211, which already has a state, is listed too; the filter
                    // test shows it hidden otherwise.
                    Ui.Esegui(() => Ui.Campo<UICheckBox>(form, "cmbFatturati").Checked = false);
                    Dati.Spunta(form, 210, caso.Bolla);
                    Ui.Premi(form, "btnControllate_Click");
                });
                Assert.Equal(caso.Messaggi, Ui.Messaggi);
                // The ready note 210 is not marked either: the whole ticked list is refused.
                Assert.Equal("", Dati.Staging(210, "StatoLogo"));
                Assert.Equal(0, Dati.TagFat(210));
            }
        }

        [Fact]
        public void ResetTogliLoStatoERiportaTagfat()
        {
            Dati.Azzera();
            Bolla(220, stato: "C");
            Bolla(221, stato: "C");
            Ui.ConForm(form =>
            {
                Dati.Spunta(form, 220);
                Ui.Premi(form, "btnResetStato_Click");
            });

            // The confirmation is a Yes/No box; with no queued answer Rispondi says Yes.
            Assert.Equal(new[] { "Si vuole resettare lo stato ai movimenti scelti?" }, Ui.Messaggi);
            Assert.Equal("", Dati.Staging(220, "StatoLogo"));
            Assert.Equal(0, Dati.TagFat(220));
            Assert.Equal("C", Dati.Staging(221, "StatoLogo"));
            Assert.Equal(-1, Dati.TagFat(221));

            Ui.Messaggi.Clear();
            using (Ui.Imposta("cnnSara", "Dsn=NESSUNA"))
                Ui.ConForm(form =>
                {
                    Dati.Spunta(form, 221);
                    Ui.Premi(form, "btnResetStato_Click");
                });
            // The first message is the confirmation question, so the error comes second.
            Assert.StartsWith("Errore, durante la procedura", Ui.Messaggi[1]);
            Assert.Equal("C", Dati.Staging(221, "StatoLogo"));
        }

        [Fact]
        public void CambiaContoSoloPerUnaBollaCon9019999()
        {
            Dati.Azzera();
            Bolla(230, codbus: "9019999");
            Bolla(231);
            // Typed into the account prompt when it opens.
            Ui.Conto = "4010002";
            Ui.ConForm(form =>
            {
                Dati.Spunta(form, 231);
                // Note 231 has account 4010001, so the first message is expected.
                Ui.Premi(form, "cmbCambiaConto_Click");
                // 231 is unticked and then ticked with 230, which makes two documents and the
                // second message.
                Ui.Esegui(() => Ui.Campo<GridView>(form, "gridView1").UnselectRow(Dati.RigaGriglia(Ui.Campo<GridView>(form, "gridView1"), 231)));
                Dati.Spunta(form, 230, 231);
                Ui.Premi(form, "cmbCambiaConto_Click");
            });
            Assert.Equal(new[] { "Attenzione!, l'operazione può essere fatta solo per codice business uguale a 9019999!",
                                 "Attenzione!, l'operazione può essere fatta solo per un documento!" }, Ui.Messaggi);
            Assert.Equal("9019999", Dati.Staging(230, "CODBUS"));

            Ui.ConForm(form =>
            {
                Dati.Spunta(form, 230);
                Ui.Premi(form, "cmbCambiaConto_Click");
            });
            // Trimmed because the stored code may be padded with spaces.
            Assert.Equal("4010002", ((string)Dati.Staging(230, "CODBUS")).Trim());
            // The untouched note keeps its account.
            Assert.Equal("4010001", Dati.Staging(231, "CODBUS"));
        }

        [Fact]
        public void IFiltriNascondonoEMostranoLeBolle()
        {
            Dati.Azzera();
            Bolla(240);
            Bolla(241, tipfat: "NS");
            Bolla(242, tipfat: "C");
            Bolla(243, stato: "I");
            Ui.ConForm(form =>
            {
                var vista = Ui.Campo<GridView>(form, "gridView1");
                var fatturati = Ui.Campo<UICheckBox>(form, "cmbFatturati");
                var ns = Ui.Campo<UICheckBox>(form, "chkNS");
                var campioni = Ui.Campo<UICheckBox>(form, "chkFiltroNonC");
                // Sets one check box and, in the same UI action, expects exactly the listed notes
                // to be shown.
                Action<UICheckBox, bool, decimal[]> premi = (casella, valore, visibili) => Ui.Esegui(() =>
                {
                    casella.Checked = valore;
                    Assert.Equal(visibili.Length, vista.RowCount);
                    foreach (var n in visibili)
                        Assert.NotEqual(-1, Dati.RigaGriglia(vista, n));
                });
                // Note 243 has a state and is hidden while cmbFatturati is ticked.
                Ui.Esegui(() => Assert.Equal(-1, Dati.RigaGriglia(vista, 243)));
                // chkNS hides note 241 (NS) and chkFiltroNonC hides note 242 (C); the later steps
                // toggle them back one at a time.
                premi(ns, true, new decimal[] { 240, 242 });
                premi(campioni, true, new decimal[] { 240 });
                premi(ns, false, new decimal[] { 240, 241 });
                premi(ns, true, new decimal[] { 240 });
                premi(campioni, false, new decimal[] { 240, 242 });
                premi(ns, false, new decimal[] { 240, 241, 242 });
                // With cmbFatturati unticked, the note with a state shows too.
                premi(fatturati, false, new decimal[] { 240, 241, 242, 243 });
            });
        }

        [Fact]
        public void InModalitaCnsControllateScriveStatoAltro()
        {
            Dati.Azzera();
            Bolla(250);
            using (Ui.Imposta("CNS", true))
                Ui.ConForm(form =>
                {
                    Dati.Spunta(form, 250);
                    Ui.Premi(form, "btnControllate_Click");
                });

            // In CNS mode, the state goes into StatoAltro, StatoLogo stays empty, and TAGFAT still
            // becomes -1.
            Assert.Equal("C", Dati.Staging(250, "StatoAltro"));
            Assert.Equal("", Dati.Staging(250, "StatoLogo"));
            Assert.Equal(-1, Dati.TagFat(250));
        }
    }
}
