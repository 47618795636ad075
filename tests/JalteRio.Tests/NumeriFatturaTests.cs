/*
 * Tests that IMPORTA copies invoice numbers from Business back to SARA once the user agrees. Bolle
 * 401 and 402 are marked sent (TAGFAT -1). In Business, 401 is invoiced with number 77 and 402 is
 * not.
 */
using Xunit;

namespace JalteRio.Tests
{
    public class NumeriFatturaTests
    {
        [Fact]
        public void ImportaRiportaInSaraINumeriDelleBolleFatturate()
        {
            Dati.Azzera();
            Dati.BollaSara(401, "2024-03-15", tagfat: -1);
            Dati.BollaSara(402, "2024-03-16", tagfat: -1);
            Dati.BollaSara(403, "2024-03-17", newror: 9001);
            Db.Business("INSERT INTO testmag (tm_tipork, tm_serie, tm_anno, tm_numdoc, tm_numfat, tm_flfatt, tm_datdoc, tm_conto) " +
                        "VALUES ('B', 'E', 2024, 401, 77, 'S', '2024-03-15', 4010001), ('B', 'E', 2024, 402, NULL, 'N', '2024-03-16', 4010001)");
            Ui.ConForm(form =>
            {
                // The queued No declines the invoice-number question on the first import, so 401
                // keeps -1.
                Ui.Risposte.Enqueue(System.Windows.Forms.DialogResult.No);
                ImportaTests.Importa(form);
                Assert.Equal(-1, Dati.TagFat(401));

                Ui.Messaggi.Clear();
                ImportaTests.Importa(form);
            });

            // Only the second import's messages remain after Clear. That import asks the question
            // again, and 401 then gets 77 while uninvoiced 402 stays -1.
            Assert.Equal(new[] { "Si vuole recuperare i numeri fattura per SARA?",
                                 "Effettuata correttamente l'importazione della tabella INFO.TBOLLE da Sara" }, Ui.Messaggi);
            Assert.Equal(77, Dati.TagFat(401));
            Assert.Equal(-1, Dati.TagFat(402));
            Assert.Equal(403m, Dati.Staging(403, "NUMBOL"));
        }
    }
}
