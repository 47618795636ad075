/*
 * Integration tests for sending staged bolle to Business as documents. Each test stages bolle with
 * matching SARA copies through Bolla. Invia ticks them and presses one of the two send handlers.
 * Documento and Riga then read the resulting testmag and righemag rows, and the tests check the
 * staging flags StatoLogo and TagFat. The tests cover successful sends, a customer missing from
 * Business, the CNS button, header fields chosen from client lists, errors that stop the send, and
 * the service session test form.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace JalteRio.Tests
{
    public class InvioTests
    {
        /// <summary>
        /// Each bolla is created both in staging and in SARA with the same number, since a send
        /// also marks the SARA copy.
        /// </summary>
        static void Bolla(decimal numero, string codbus = "4010001", int codcli = 1001)
        {
            Dati.Bolla(numero, codbus, codcli: codcli);
            Dati.BollaSara(numero, "2024-03-15");
        }

        static void Invia(string gestore, params decimal[] numeri)
        {
            Ui.ConForm(form =>
            {
                // Dati.Spunta ticks the given numbers in the grid before the handler named by
                // gestore runs; both steps happen inside one form lifetime.
                Dati.Spunta(form, numeri);
                Ui.Premi(form, gestore);
            });
        }

        static object Documento(decimal numero, string colonna, string serie = "E")
        {
            // The column name is concatenated into the SQL, while series and number go as
            // parameters. Only type 'B' documents of 2024 are read, and series "E" is the default.
            return Db.ValoreBusiness("SELECT " + colonna + " FROM testmag WHERE tm_tipork = 'B' AND tm_serie = @p0 AND tm_anno = 2024 AND tm_numdoc = @p1", serie, numero);
        }

        static object Riga(decimal numero, string articolo, string colonna, string serie = "E")
        {
            return Db.ValoreBusiness("SELECT " + colonna + " FROM righemag WHERE rm_serie = @p0 AND rm_anno = 2024 AND rm_numdoc = @p1 AND rm_codart = @p2", serie, numero, articolo);
        }

        [Fact]
        public void InviaSalvaIDocumentiESegnaLeBolleInviate()
        {
            Dati.Azzera();
            Bolla(301);
            Dati.Riga(301, 1, "ART001", qta: 10, prezzo: 2.5m, newror: 9001);
            Dati.Riga(301, 2, "ART002", qta: 3, prezzo: 4.2m, sconto: 10);
            Db.Staging("INSERT INTO _DOCUME_FMT (DOCFIE, DOCDES) VALUES (9001, 'CONSEGNA')");
            Bolla(303, codbus: "4019998");
            Dati.Riga(303, 1);

            // Bolla 301 has a known customer. Bolla 303 uses code 4019998, which the expected
            // warning reports as a customer not present in Business.
            Invia("btnInvia_Click", 301, 303);

            Assert.Equal(new[] { "Confermi l'invio delle righe selezionate?",
                                 "Attenzione, 1 bolle non sono state inviate causa Cliente non presente in Business!",
                                 "Invio documenti terminato." }, Ui.Messaggi);
            Assert.Equal(4010001, Documento(301, "tm_conto"));
            Assert.Equal(1, Documento(301, "tm_tipobf"));
            Assert.Equal(1, Documento(301, "tm_codpaga"));
            Assert.Equal("N", Documento(301, "tm_flfatt"));
            // The note joins the article description "VITE" with the formatted text of DOCFIE
            // 9001. Any "\r" is stripped so the comparison works whether lines end in CRLF or LF.
            Assert.Equal("VITE\nCONSEGNA", ((string)Riga(301, "ART001", "rm_note")).Replace("\r", ""));
            Assert.Equal(10m, Convert.ToDecimal(Riga(301, "ART001", "rm_quant")));
            Assert.Equal(2.5m, Convert.ToDecimal(Riga(301, "ART001", "rm_prezzo")));
            Assert.Equal(22, Riga(301, "ART001", "rm_codiva"));
            Assert.Equal(10m, Convert.ToDecimal(Riga(301, "ART002", "rm_sconto1")));
            Assert.Equal(10, Riga(301, "ART002", "rm_codiva"));
            // ART002's description and contropartita 7001 are expected in articoli after the send.
            Assert.Equal("OLIO", Db.ValoreBusiness("SELECT ar_descr FROM articoli WHERE ar_codart = 'ART002'"));
            Assert.Equal(7001, Db.ValoreBusiness("SELECT ar_controp FROM articoli WHERE ar_codart = 'ART002'"));
            Assert.Equal("I", Dati.Staging(301, "StatoLogo"));
            // A sent bolla gets StatoLogo "I" and TagFat -1. The unsent 303 below keeps "" and 0,
            // and no testmag row exists for it.
            Assert.Equal(-1, Dati.TagFat(301));

            Assert.Null(Documento(303, "tm_conto"));
            Assert.Equal("", Dati.Staging(303, "StatoLogo"));
            Assert.Equal(0, Dati.TagFat(303));
        }

        [Fact]
        public void InviaComeCnsUsaIlConto9010082()
        {
            Dati.Azzera();
            Bolla(50010);
            Dati.Riga(50010, 1, sconto: 3);

            // The second button sends bolla 50010 into series "N" with fixed conto, payment and
            // agent values.
            Invia("simpleButton1_Click", 50010);

            Assert.Equal(9010082, Documento(50010, "tm_conto", "N"));
            Assert.Equal(830, Documento(50010, "tm_codpaga", "N"));
            Assert.Equal(1, Documento(50010, "tm_agente", "N"));
            // The line was staged with discount 3 but the document carries 5, so this path does
            // not copy SCOART as it stands.
            Assert.Equal(5m, Convert.ToDecimal(Riga(50010, "ART001", "rm_sconto1", "N")));
            Assert.Equal("I", Dati.Staging(50010, "StatoLogo"));
        }

        [Fact]
        public void LaTestataSegueSerieSplitPaymentEPubblicaAmministrazione()
        {
            Dati.Azzera();
            Bolla(320);
            Dati.Riga(320, 1, riford: "ORDINE 7");
            Db.Staging("INSERT INTO tblClientiSP (CodCli) VALUES (1001)");
            Db.Staging("INSERT INTO tblClientiPA (CodCli) VALUES (1001)");
            Bolla(50020, codcli: 1003);
            Dati.Riga(50020, 1, riford: "ORDINE 8");

            Invia("btnInvia_Click", 320, 50020);

            // Client 1001 is listed in tblClientiSP and tblClientiPA, which gives tm_tipobf 3 and
            // copies the line's order reference into tm_riferimpa. Client 1003 of 50020 is in
            // neither table, so its document keeps tipobf 1 and no reference.
            Assert.Equal(3, Documento(320, "tm_tipobf"));
            Assert.Equal("ORDINE 7", Documento(320, "tm_riferimpa"));
            Assert.Equal(1, Documento(50020, "tm_tipobf", "N"));
            Assert.NotEqual("ORDINE 8", Documento(50020, "tm_riferimpa", "N"));
        }

        [Fact]
        public void UnRifiutoDelServizioFermaLInvio()
        {
            Dati.Azzera();
            // A testmag row already holding E/2024/330 makes the service reply with error (6), and
            // the bolla stays unmarked in staging and TagFat.
            Db.Business("INSERT INTO testmag (tm_tipork, tm_serie, tm_anno, tm_numdoc, tm_flfatt, tm_datdoc, tm_conto) VALUES ('B', 'E', 2024, 330, 'N', '2024-03-01', 4010001)");
            Bolla(330);
            Dati.Riga(330, 1);

            Invia("btnInvia_Click", 330);

            Assert.Contains(Ui.Messaggi, m => m.Contains("Errore di inizializzazione (6)"));
            Assert.Equal("", Dati.Staging(330, "StatoLogo"));
            Assert.Equal(0, Dati.TagFat(330));

            // A saved document whose note cannot be marked stops the send too.
            Bolla(331);
            Dati.Riga(331, 1);
            // The SARA connection points at an unusable DSN, so the document is saved in Business
            // but the bolla cannot be marked afterwards. Error (8) then stops the send before the
            // closing message.
            using (Ui.Imposta("cnnSara", "Dsn=NESSUNA"))
                Invia("btnInvia_Click", 331);
            Assert.Contains(Ui.Messaggi, m => m.Contains("Errore di inizializzazione (8)"));
            Assert.DoesNotContain("Invio documenti terminato.", Ui.Messaggi);
            Assert.Equal(4010001, Documento(331, "tm_conto"));
            Assert.Equal("", Dati.Staging(331, "StatoLogo"));
        }

        [Fact]
        public void IlTestDelServizioMostraLaSessione()
        {
            Ui.Azzera();
            string risultato = null;
            Ui.Esegui(() =>
            {
                using (var form = new FrmTestWebService())
                {
                    form.Show();
                    // The private click handler is called through reflection, with the form as
                    // sender, after Show so its controls exist.
                    form.GetType().GetMethod("btnProva_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(form, new object[] { form, EventArgs.Empty });
                    risultato = Ui.Campo<TextBox>(form, "txtRisultato").Text;
                }
            });
            Assert.Contains("Esito: True", risultato);
            // The session ID printed by the form must match exactly one row in sessioni.
            int id = int.Parse(Regex.Match(risultato, @"ID: (\d+)").Groups[1].Value);
            Assert.Equal(1, Convert.ToInt32(Db.ValoreBusiness("SELECT COUNT(1) FROM sessioni WHERE se_id = @p0", id)));
        }
    }
}
