using System;
using System.Windows.Forms;
using JalteRio.EvleTraSRV;
using log4net;

namespace JalteRio
{
    /// <summary>
    /// Prova del web service di Business: apre una sessione con Inizializza, come fa
    /// InviaABusiness, e mostra la risposta (ID, Esito, ErrDesc).
    /// </summary>
    public partial class FrmTestWebService : Form
    {
        public FrmTestWebService()
        {
            InitializeComponent();
        }

        private void btnProva_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                BUSServiceSoapClient cli = new BUSServiceSoapClient();
                Resp risultato = cli.Inizializza("<business-user>", "<business-password>"); //user e password dell'utente di BUSINESS
                // A null response throws here and is reported below as a session error.
                txtRisultato.Text = "ID: " + risultato.ID.ToString() + "\r\nEsito: " + risultato.Esito.ToString() +
                                    "\r\nErrDesc: " + risultato.ErrDesc;
            }
            catch (System.Exception ex)
            {
                txtRisultato.Text = "Errore nella creazione della sessione\r\n" + ex.Message;
                // The box shows only the message; the log keeps the full exception.
                LogManager.GetLogger("Test Web Service").Error("Errore nella creazione della sessione", ex);
            }
            finally
            {
                // Runs on success and on failure, so the wait cursor is always reset.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
