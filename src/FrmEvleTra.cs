/*
 * Shows notes from the cnnBusiness SQL data source as TBOLLE master rows with DBOLLE detail rows,
 * joined on NUMBOL. It lets the user import them from SARA over ODBC, mark or reset their state,
 * and send them as documents through the BUSServiceSoapClient web service. The CNS setting picks
 * the state column, StatoLogo when false and StatoAltro when true, and ControllaSelezione,
 * impostaStato, the FATTURATI filter and the constructor all read it the same way. Sending runs
 * ControllaSelezione, then InviaABusiness, which calls impostaStato for each saved note, and
 * impostaStato keeps _TBOLLE and TAGFAT in INFO.TBOLLE in step. After each change AggiornaGriglia
 * refills the data source and rebinds the grid, and the checkbox handlers only build grid column
 * filters.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.Skins;
using log4net;
using JalteRio.EvleTraSRV;
using log4net.Config;

#endregion

namespace JalteRio
{
    public partial class FrmEvleTra : Form
    {
        /// <summary>
        /// Builds the controls first, then asks for a password before any data is loaded; a wrong
        /// password never reaches the fill, the logging setup or the date defaults.
        /// </summary>
        public FrmEvleTra()
        {
            InitializeComponent();
            // The button that sends with a forced account (simpleButton1_Click) is hidden whenever
            // CNS is true, so that path is only offered in the non-CNS setup.
            simpleButton1.Visible = !(Properties.Settings.Default.CNS);
            

            // Richiesta PW e verifica Password. 
            frmPWD d = new frmPWD();
            // ShowDialog blocks until frmPWD closes, and PasswordCorretta is read only after that.
            d.ShowDialog();
            if (d.PasswordCorretta)
            {
                // Each mode hides the state column it does not track, so the user sees only the
                // column that the checks and updates below read; both branches put CodiceDitta in
                // the title and the big label and show the account-change button.
                if (Properties.Settings.Default.CNS == true)
                {
                    styleController1.LookAndFeel.SkinName = "Office 2010 Blue";
                    this.Text = this.Text + " -- " + Properties.Settings.Default.CodiceDitta + " --";
                    lblDITTA.Text = Properties.Settings.Default.CodiceDitta;
                    colStatoLogo.Visible = false;
                    cmbCambiaConto.Visible = true;
                }
                else
                {
                    this.Text = this.Text + " -- " + Properties.Settings.Default.CodiceDitta + " --";
                    lblDITTA.Text = Properties.Settings.Default.CodiceDitta;
                    colStatoAltro.Visible = false;
                    cmbCambiaConto.Visible = true;
                }

                // Codice da eseguire dopo il primo controllo password.  
                XmlConfigurator.Configure(new System.IO.FileInfo(Properties.Settings.Default.Log4NetConfig));
                // Loggers are requested only after log4net has been configured from the file named
                // by the Log4NetConfig setting on the line above.
                ILog log = LogManager.GetLogger("Avvio");
                log.Debug("Applicazione avviata");

                //Carico griglia.
                try
                {
                    // Fill runs both queries of sqlDataSource1; an error is shown and logged, but
                    // the constructor goes on and the form still opens.
                    sqlDataSource1.Fill();
                }
                catch (System.Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message);
                    log.Error(e.Message, e);
                }

                //impostazione Date Edit
                dtFine.DateTime = System.DateTime.Now;
                // The default range runs from one month before now up to now, and the import
                // buttons pass these two values as they stand.
                dtInizio.DateTime = System.DateTime.Now.AddMonths(-1);
                // Setting Checked raises CheckedChanged, wired in InitializeComponent, so the grid
                // starts with the filter that hides notes whose state is "I".
                cmbFatturati.Checked = true;
                // Keeps the last two characters of the year text, so a four-digit year becomes its
                // two final digits; this two-digit form is what the GestSara import methods
                // receive.
                txtAnno.Text = System.DateTime.Now.Year.ToString().Substring( System.DateTime.Now.Year.ToString().Length-2);

            }
            else
            {
                // On a wrong password the process ends: Application.Exit when a message loop is
                // running, otherwise Environment.Exit with code 1.
                System.Windows.Forms.MessageBox.Show("PASSWORD ERRATA!", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (System.Windows.Forms.Application.MessageLoop)
                {
                    System.Windows.Forms.Application.Exit();
                }
                else
                {
                    System.Environment.Exit(1);
                }
            }
        }

        private void labelControl1_Click(object sender, EventArgs e)
        {

        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the full import for the chosen dates and the two-digit year in txtAnno. Errors are
        /// shown and logged by the inner catch, and the grid is reloaded after success and failure
        /// alike.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                // The wait cursor is set on the form here; the finally below resets Cursor.Current
                // and the inner branches reset this.Cursor.
                this.Cursor = Cursors.WaitCursor;

                    // The imports run in this order, after the invoice numbers are brought back to
                    // SARA. An exception in any of them skips the rest, including ImpostaSconto.
                    AggiornaNumeriFatturaSARA();
                    GestSara.ImportaTblTBolle(dtInizio.DateTime, dtFine.DateTime, txtAnno.Text);
                    GestSara.ImportaTblDBolle(dtInizio.DateTime, dtFine.DateTime, txtAnno.Text);
                    GestSara.SistemaDati();
                    GestSara.ImportaTblDocume(dtInizio.DateTime, dtFine.DateTime, txtAnno.Text);

                    GestSara.ImportaTblDocume(dtInizio.DateTime, dtFine.DateTime, txtAnno.Text);
                    
                    //Imposta Lo sconto
                    GestSara.ImpostaSconto();
                this.Cursor = Cursors.Default;
                    MessageBox.Show("Effettuata correttamente l'importazione della tabella INFO.TBOLLE da Sara");
                }
                catch (System.Exception ex)
                {
                this.Cursor = Cursors.Default;

                    MessageBox.Show (string.Format("Errore in importazione tabella INFO.TBOLLE da Sara: {0}", ex.Message));
                     
                    ILog log = LogManager.GetLogger("Import");
                    log.Error("Errore in importazione tabella INFO.TBOLLE da Sara", ex);
                }
                // Placed after the inner catch so the reload runs whether the import finished or
                // stopped part way.
                AggiornaGriglia();
                grdBolle.Refresh();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Marks the selection "C" only when ControllaSelezione accepts it. An error of
        /// impostaStato is shown and the grid is not reloaded.
        /// </summary>
        private void btnControllate_Click(object sender, EventArgs e)
        {
            // With no checked rows the click does nothing; ControllaSelezione shows its own
            // messages when it refuses the selection.
            if (gridView1.SelectedRowsCount > 0)
            {
                if (ControllaSelezione(gridView1.GetSelectedRows()))
                {
                    try
                    {

                        Cursor.Current = Cursors.WaitCursor;
                        // The row handles come from gridView1 and impostaStato reads NUMBOL and
                        // the current state through them, so the grid must not be reloaded before
                        // this call returns.
                        impostaStato(gridView1.GetSelectedRows(), "C");

                        AggiornaGriglia();
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("Errore, durante l'impostazione dello stato\r\n" + ex.Message);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the checked notes with an empty ForzaCodiceCliente, so every note goes to the
        /// account in its own CODBUS column.
        /// </summary>
        private void btnInvia_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Validation runs first and the confirmation is asked only when the whole
                // selection passes.
                if (gridView1.SelectedRowsCount > 0 && ControllaSelezione(gridView1.GetSelectedRows()))
                {
                    if (MessageBox.Show("Confermi l'invio delle righe selezionate?", "Conferma invio", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // InviaABusiness stops at the first note that throws. Notes handled before
                        // it are already saved and marked "I", but the catch below does not reload
                        // the grid, so they keep their old look until the next refresh.
                        InviaABusiness(gridView1.GetSelectedRows(), "");

                        ILog log = LogManager.GetLogger("Invio a Business");
                        log.Info("Invio documenti terminato");

                        System.Windows.Forms.MessageBox.Show("Invio documenti terminato.", "Importazione Terminata",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        AggiornaGriglia();
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Errore, durante la procedura di invio dati a Business\r\n" + ex.Message);
                ILog log = LogManager.GetLogger("Invio a Business");
                log.Error("Errore, durante la procedura di invio dati a Business\r\n" + ex.Message, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Checks every row before showing anything and returns true only when no row is already
        /// marked "I" in the mode's state column, no STATO is "KO" and every CODBUS is non-blank.
        /// Each failing row is logged with its NUMBOL, and each kind of failure shows one message
        /// box after the loop, so a mixed selection can show several boxes in a row.
        /// </summary>
        private bool ControllaSelezione(int[] elenco)
        {
            bool esito = true;
            bool esito2 = true;
            bool esito3 = true;
            bool esito4 = false;
            foreach (int riga in elenco)
            {
                string stato;
                // The same CNS choice as in impostaStato: StatoLogo when false, StatoAltro when
                // true.
                if (Properties.Settings.Default.CNS == false)
                {
                    stato = gridView1.GetRowCellValue(riga, "StatoLogo").ToString();
                }
                else
                {
                    stato = gridView1.GetRowCellValue(riga, "StatoAltro").ToString();
                }

                if (stato == "I")
                {
                    esito = false;
                    LogManager.GetLogger("SelezioneErrata").Warn("Errore, la bolla " + gridView1.GetRowCellValue(riga, "NUMBOL") + " e' gia stata inviata");
                }

                // ToUpper makes the test case-insensitive, so "ko" and "Ko" fail the row as well.
                if (((string) gridView1.GetRowCellValue(riga, "STATO")).ToUpper() == "KO")
                {
                    esito2 = false;
                    LogManager.GetLogger("SelezioneErrata").Warn("Errore, la bolla " + gridView1.GetRowCellValue(riga, "NUMBOL") + " non e' pronta per l'invio");
                }

                var codCli = gridView1.GetRowCellValue(riga, "CODBUS").ToString();
                // A CODBUS made only of spaces also fails; for example "   " trims to an empty
                // string.
                if (string.IsNullOrEmpty(codCli) || string.IsNullOrEmpty(codCli.Trim()))
                {
                    esito3 = false;
                    LogManager.GetLogger("SelezioneErrata").Warn("Errore, la bolla " + gridView1.GetRowCellValue(riga, "NUMBOL") + " non e' pronta per l'invio, causa Cliente non Codificato");
                }

                
            }
            if (!esito2)
            {
                System.Windows.Forms.MessageBox.Show("Errore, l'elenco contiene righe con stato KO, toglierle dall'elenco e riprovare", "Righe errate");
                LogManager.GetLogger("SelezioneErrata").Warn("Errore, l'elenco contiene righe con stato KO.");
            }
            if (!esito)
            {
                System.Windows.Forms.MessageBox.Show("Errore, l'elenco contiene righe già inviate a Business", "Righe già inviate");
                LogManager.GetLogger("SelezioneErrata").Warn("Errore, l'elenco contiene righe già inviate a Business");
            }

            if (!esito3)
            {
                System.Windows.Forms.MessageBox.Show("Errore, l'elenco contiene righe senza codice cliente Business", "Cliente Business Mancante");
                LogManager.GetLogger("SelezioneErrata").Warn("Errore, l'elenco contiene righe senza codice cliente Business");
            }
            if (esito4)
            {
                System.Windows.Forms.MessageBox.Show("Errore, l'elenco contiene bolle NS non inviabili a LOGO", "Bolla non LOGO");
                LogManager.GetLogger("SelezioneErrata").Warn("Errore, l'elenco contiene bolle NS non inviabili a LOGO");
            }
            
            // The caller sends or marks the rows only when every flag passed.
            return (esito && esito2 && esito3 && !esito4);
        }

        /// <summary>
        /// Sets state stato in _TBOLLE through Business SQL for each row handle, and moves TAGFAT
        /// in INFO.TBOLLE through SARA ODBC only when the state crosses between empty and
        /// non-empty, using the current state shown in the grid. With ValoreStato = V and TAGFAT =
        /// 0: marking "C" gives V; marking "I" over "C" leaves V, because the current state is not
        /// empty; resetting to "" gives 0. Repeating the same call therefore does not count twice.
        /// </summary>
        private void impostaStato(int[] elenco, string stato)
        {
            SqlConnection cnn = null;

            try
            {
                cnn = new SqlConnection(Properties.Settings.Default.cnnBusiness);
                cnn.Open();

                // The column name is joined into the SQL text because a column cannot be a
                // parameter; the values go in as @STATO and @NUMBOL.
                string commandoSql = "UPDATE _TBOLLE SET ";
                if (Properties.Settings.Default.CNS == false)
                {
                    commandoSql = commandoSql + "StatoLogo";
                }
                else
                {
                    commandoSql = commandoSql + "StatoAltro";
                }
                commandoSql = commandoSql + "=@STATO WHERE NUMBOL=@NUMBOL";



                SqlCommand cmd = new SqlCommand(commandoSql, cnn);
                // @NUMBOL is added without a value and set for each row further down, so one
                // command serves the whole loop while @STATO stays fixed.
                cmd.Parameters.Add(new SqlParameter("@NUMBOL", SqlDbType.Decimal));
                cmd.Parameters.AddWithValue("@STATO", stato);

                decimal appNumBol;

                using (OdbcConnection odbcCnn = new OdbcConnection(Properties.Settings.Default.cnnSara))
                {
                    odbcCnn.Open();
                    // Each TAGFAT change gets its own BEGIN WORK / COMMIT WORK pair on odbcCnn;
                    // the _TBOLLE update on the SQL connection is not part of that unit.
                    OdbcCommand cmdInfo = new OdbcCommand("BEGIN WORK", odbcCnn);
                    OdbcCommand cmdInfoCommit = new OdbcCommand("COMMIT WORK", odbcCnn);

                    for (int i = 0; i < elenco.Length; i++)
                    {
                        // The unboxing cast needs NUMBOL to arrive as decimal from the data
                        // source; any other boxed type raises InvalidCastException, which the
                        // outer catch logs and rethrows.
                        appNumBol = (decimal)gridView1.GetRowCellValue(elenco[i], "NUMBOL");
                        string statoAttuale;
                        if (Properties.Settings.Default.CNS == false)
                        {
                            statoAttuale = gridView1.GetRowCellValue(elenco[i], "StatoLogo").ToString();
                        }
                        else
                        {
                            statoAttuale = gridView1.GetRowCellValue(elenco[i], "StatoAltro").ToString();
                        }

                        //Aggiorno lo stato del documento in SARA
                        try
                        {
                            // A reset ("") subtracts ValoreStato only from notes that had a state.
                            // Any other state adds it only to notes that had none, which matches
                            // the worked example above.
                            if (stato == "")
                            {
                                if (statoAttuale != "")
                                {
                                    cmdInfo.ExecuteNonQuery();
                                    // ODBC placeholders are positional, so the parameters must be
                                    // added in the order of the question marks, ValoreStato then
                                    // NumBol; their names are not used for matching.
                                    OdbcCommand cmdSaraUpd =
                                        new OdbcCommand("UPDATE INFO.TBOLLE SET TAGFAT=(TAGFAT + (-1 * ?)) WHERE NUMBOL=?", odbcCnn);
                                    cmdSaraUpd.Parameters.AddWithValue("@ValoreStato", Properties.Settings.Default.ValoreStato);
                                    cmdSaraUpd.Parameters.AddWithValue("@NumBol", appNumBol);
                                    cmdSaraUpd.ExecuteNonQuery();
                                    cmdInfoCommit.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                if (statoAttuale == "")
                                {
                                    cmdInfo.ExecuteNonQuery();
                                    OdbcCommand cmdSaraUpd =
                                        new OdbcCommand("UPDATE INFO.TBOLLE SET TAGFAT=(TAGFAT + ?) WHERE NUMBOL=?", odbcCnn);
                                    cmdSaraUpd.Parameters.AddWithValue("@ValoreStato", Properties.Settings.Default.ValoreStato);
                                    cmdSaraUpd.Parameters.AddWithValue("@NumBol", appNumBol);
                                    cmdSaraUpd.ExecuteNonQuery();
                                    cmdInfoCommit.ExecuteNonQuery();
                                }
                            }
                            // This line is logged even when neither branch changed TAGFAT.
                            LogManager.GetLogger("Imposta Stato")
                                      .Debug("Impostato in SARA stato " + Properties.Settings.Default.ValoreStato +
                                             " a NUMBOL = " + appNumBol.ToString().Replace(", ", "."));
                        }
                        catch (System.Exception ex2)
                        {
                            // The wrap adds the note number, and the outer catch logs it once more
                            // before rethrowing to the button handler.
                            throw new Exception("Errore nell'impostazione dello stato SARA per la bolla numero " + appNumBol.ToString(), ex2);
                        }

                        //Aggiorno lo stato in Business
                        try
                        {
                            // The Business update runs after the SARA commit for the same note, so
                            // a failure here leaves that note's TAGFAT already changed.
                            cmd.Parameters["@NUMBOL"].Value = appNumBol;
                            cmd.ExecuteNonQuery();




                            LogManager.GetLogger("Imposta Stato")
                                      .Debug("Impostato in EvleTra stato " + stato + " a NUMBOL = " +
                                             appNumBol.ToString().Replace(", ", "."));
                        }
                        catch (System.Exception ex3)
                        {
                            throw new Exception("Errore nell'impostazione dello stato EvleTra per la bolla numero " + appNumBol.ToString(), ex3);
                        }
                    }
                    // Closing here is also covered by the using block when an exception leaves the
                    // loop early.
                    odbcCnn.Close();
                }
            }
            catch (System.Exception ex1)
            {

                // Errors are logged here and rethrown, so callers show them. Notes handled
                // before the failing one keep their new state in both systems.
                LogManager.GetLogger("Imposta Stato")
                    .Error("Errore nell'impostazione dello stato", ex1);
                throw;
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Pairs a four-digit year with a note number read from SARA, so AggiornaNumeriFatturaSARA
        /// can close its reader before looking each pair up in testmag.
        /// </summary>
        private class AnnoNumBol{
            public int Anno;
            public decimal NumBol;
            public AnnoNumBol(int appAnno, decimal appNumBol)
            {
                this.Anno = appAnno;
                this.NumBol = appNumBol;
            }
        } 
        
        /// <summary>
        /// Opens FrmTestWebService modally; the button that raises this event is hidden in the
        /// designer.
        /// </summary>
        private void btnTestSRV_Click(object sender, EventArgs e)
        {
            FrmTestWebService frm = new FrmTestWebService();
            frm.ShowDialog();
        }

        /// <summary>
        /// For each row handle, opens a new service session and checks the account. It then creates
        /// any missing articles from the detail rows, creates the header, adds the lines in ROWID
        /// order, saves the document and marks the note "I". A note with no account in Business is
        /// unselected and counted, and the loop goes on. Any other failure unselects that note and
        /// ends the loop, wrapped with the stage number i.
        /// </summary>
        private void InviaABusiness(int[] elenco, string ForzaCodiceCliente)
        {
            int i = 0;

            try
            {
                // i records the last stage reached: 1 loop start, 2 session, 3 account check,
                // 4/40/41 article creation, 5 header, 6 header call, 7 lines, 8 save. The final
                // catch puts it in the message.
                i = 1;
                int clientiMancanti = 0;
                for (int j = 0; j < elenco.Length; j++)
                {
                    var riga = elenco[j];
                    BUSServiceSoapClient cli;
                    Resp risultato;
                    try
                    {
                        i = 2;
                        // A new client and session are opened for each note. The session ID is
                        // kept as text in the hidden idSessione editor and parsed back with
                        // int.Parse for every later call.
                        cli = new BUSServiceSoapClient();
                        risultato = cli.Inizializza("<business-user>", "<business-password>"); //user e password dell'utente di BUSINESS

                        idSessione.Text = risultato.ID.ToString();
                    }

                    catch (Exception exIni)
                    {
                        LogManager.GetLogger("Invia a Business").Error("Errore nella creazione della sessione", exIni);
                        throw new Exception("Errore nella creazione della sessione", exIni);
                    }

                    // A detail view exists only for an expanded master row, so the row is expanded
                    // before GetDetailView; level 0 is the TBOLLEDBOLLE relation with the DBOLLE
                    // rows, and the row is collapsed again after success.
                    gridView1.ExpandMasterRow(riga);
                    
                    GridView childView = (GridView)gridView1.GetDetailView(riga, 0);
                    i = 3;

                    // In the non-CNS setup with a forced account, the existence check uses the
                    // literal account 9010082, the same value simpleButton1_Click passes, instead
                    // of the row's CODBUS.
                    if (Properties.Settings.Default.CNS == false && ForzaCodiceCliente != "")
                    {
                        risultato = cli.EsisteContoCodditt(int.Parse(idSessione.Text), "",9010082);
                    }
                    else
                    {
                        risultato = cli.EsisteContoCodditt(int.Parse(idSessione.Text), "",int.Parse(gridView1.GetRowCellValue(riga, "CODBUS").ToString()));
                    }

                    if (risultato.Esito)
                    {
                        if (childView != null)
                        {
                            // Each detail row's CODART is checked separately, so a code repeated
                            // in the same note is found as existing once the first occurrence has
                            // been saved.
                            for (int k = 0; k < childView.RowCount; k++)
                            {
                                risultato = cli.EsisteArticolo(int.Parse(idSessione.Text),
                                    childView.GetRowCellValue(k, "CODART").ToString());
                                if (!risultato.Esito)
                                {
                                    i = 4;
                                    ArticoloEx Art = cli.GetStrutturaArticoloEx();
                                    Art.codart = childView.GetRowCellValue(k, "CODART").ToString();
                                    Art.descr = childView.GetRowCellValue(k, "DESART").ToString();
                                    Art.unmis = childView.GetRowCellValue(k, "UMB").ToString();
                                    // ivaArt and contropB must parse as Int32; a blank or
                                    // non-numeric value throws FormatException and ends the send
                                    // at stage 4.
                                    Art.codiva = Int32.Parse(childView.GetRowCellValue(k, "ivaArt").ToString());
                                    Art.controp = Int32.Parse(childView.GetRowCellValue(k, "contropB").ToString());
                                    Art.codditt = Properties.Settings.Default.CodiceDitta;
                                    Art.perqta = 1;
                                    
                                    // Only a six-character CATEGORIA made of digits sets the
                                    // groups: "123456" gives gruppo 1234 and sottogruppo 123456.
                                    // Values such as "12A456" or "12345" give 0 for both.
                                    string categoria = childView.GetRowCellValue(k, "CATEGORIA").ToString();
                                    if (categoria.Length == 6)
                                    {
                                        string appCat1 = categoria.Substring(0, 4);
                                        int cat1;
                                        int cat2;
                                        if (int.TryParse(appCat1, out cat1) && int.TryParse(categoria, out cat2))
                                        {
                                            Art.gruppo = cat1;
                                            Art.sottogruppo = cat2;
                                        }
                                        else
                                        {
                                            Art.gruppo = 0;
                                            Art.sottogruppo = 0;
                                        }
                                    }
                                    else
                                    {
                                        Art.gruppo = 0;
                                        Art.sottogruppo = 0;
                                    }
                                    
                                   
                                    Art.ID = int.Parse(idSessione.Text);
                                    i = 40;
                                    risultato = cli.SalvaArticolo(Art);
                                    i = 41;
                                    if (risultato.Esito)
                                    {
                                        LogManager.GetLogger("Invia a Business").Debug("Creazione dell'articolo " + Art.codart);
                                    }
                                    else
                                    {
                                        LogManager.GetLogger("Invia a Business")
                                            .Error("Errore nella creazione dell'articolo " + Art.codart + "\r\n" + risultato.ErrDesc);
                                        // Unselecting before the throw leaves the failed note
                                        // unchecked, so a new send of the remaining selection
                                        // skips it.
                                        gridView1.UnselectRow(riga);
                                        throw new System.Exception("Errore nella creazione dell'articolo " + Art.codart);
                                    }
                                }
                                else
                                {
                                    LogManager.GetLogger("Invia a Business").Debug(
                                        "L'articolo " + childView.GetRowCellValue(k, "CODART").ToString() + " esiste.");
                                }
                            }

                            i = 5;
                            // Header fields come from the master row; conto, codpaga and agente
                            // may be overwritten below for the forced-account case.
                            TestataDocumentoEx test = cli.GetStrutturaTestataDocumentoEx();
                            test.ID = int.Parse(idSessione.Text);
                            test.tipo = "B";
                            test.IDUtente = "000000";
                            test.conto = int.Parse(gridView1.GetRowCellValue(riga, "CODBUS").ToString());
                            test.codpaga = int.Parse(gridView1.GetRowCellValue(riga, "pagB").ToString());
                            test.agente = int.Parse(gridView1.GetRowCellValue(riga, "ageB").ToString());

                            // The NUMBOL text is expected in the form "51234,00"; with ",00"
                            // removed it parses as 51234, which is at least 50000 and gives serie
                            // N. Text in any other form makes int.Parse throw.
                            if (int.Parse(gridView1.GetRowCellValue(riga, "NUMBOL").ToString().Replace(",00", "")) >= 50000)
                            {
                                test.serie = "N";

                                // Only serie N notes take the forced account; they also get the
                                // fixed codpaga 830 and agente 1 in place of pagB and ageB.
                                if (Properties.Settings.Default.CNS == false && ForzaCodiceCliente != "")
                                {
                                    test.conto = int.Parse(ForzaCodiceCliente);
                                    test.codpaga = 830;
                                    test.agente = 1;
                                }

                            }
                            else
                            {
                                test.serie = "E";
                            }

                            test.cig = gridView1.GetRowCellValue(riga, "CIG").ToString();
                            test.cup = gridView1.GetRowCellValue(riga, "CUP").ToString();
                            test.numero = int.Parse(gridView1.GetRowCellValue(riga, "NUMBOL").ToString().Replace(",00", ""));
                            // A client listed in tblClientiSP gets tipobf 3 whatever its causB
                            // value.
                            if (ClienteSplitPayment(gridView1.GetRowCellValue(riga, "CODCLI").ToString()))
                            {
                                test.tipobf = 3;
                            }
                            else
                            {
                                test.tipobf = int.Parse(gridView1.GetRowCellValue(riga, "causB").ToString());
                            }

                            test.codditt = Properties.Settings.Default.CodiceDitta;
                            test.riferim = gridView1.GetRowCellValue(riga, "NUMBOL").ToString();

                            // The three parts are joined as they come, so MMBOL and GGBOL must
                            // already hold two digits each; a one-digit value gives a shorter
                            // text.
                            test.datadocumentoTXT = "20" + gridView1.GetRowCellValue(riga, "AABOL").ToString() +
                                                    gridView1.GetRowCellValue(riga, "MMBOL").ToString() +
                                                    gridView1.GetRowCellValue(riga, "GGBOL").ToString();
                            

                            // For clients listed in tblClientiPA, the reference comes from RIFORD
                            // of the first detail row; if reading it fails, the error is only
                            // logged and the header is sent without it.
                            if (ClientePA(gridView1.GetRowCellValue(riga, "CODCLI").ToString()))
                            {
                                try
                                {
                                    test.riferimpa = childView.GetRowCellValue(0, "RIFORD").ToString();
                                }
                                catch (Exception exRif)
                                {
                                    LogManager.GetLogger("Invia a Business").Error("RIFORd dalla prima riga non recuperati \r\n" + exRif.Message);
                                }
                            }

                            test.acuradi = " ";
                            i = 6;
                            // After this call the service holds an open document for the session,
                            // and the lines below are added to it until SalvaDocumento.
                            risultato = cli.NuovoDocumentoEx(test);
                            if (!risultato.Esito)
                            {
                                LogManager.GetLogger("Invia a Business").Error("Errore nella creazione della testata " + test.numero + "\r\n" + risultato.ErrDesc);
                                gridView1.UnselectRow(riga);
                                throw new System.Exception("Errore nella creazione della testata " + test.numero);
                            }
                            else
                            {
                                // Sorting by ROWID ascending sends the lines in that order.
                                // BeginSort/EndSort apply the change as a single step, and the
                                // finally runs EndSort even if setting the sort throws.
                                childView.BeginSort();
                                try
                                {
                                    childView.ClearSorting();
                                    childView.Columns["ROWID"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                                }
                                finally
                                {
                                    childView.EndSort();
                                }

                                i = 7;
                                LogManager.GetLogger("Invia a Business").Debug("Testata per la bolla " + test.numero + " creata");
                                for (int x = 0; x < childView.RowCount; x++)
                                {
                                    RigaDocumentoEx d = cli.GetStrutturaRigaDocumentoEx();
                                    d.codart = childView.GetRowCellValue(x, "CODART").ToString();
                                    d.descr = childView.GetRowCellValue(x, "DESART").ToString();
                                    d.unmis = childView.GetRowCellValue(x, "UMB").ToString();
                                    // unmis and ump both take UMB, the same column used for the
                                    // article's unit above.
                                    d.ump = childView.GetRowCellValue(x, "UMB").ToString();

                                    // The line note is DESETA, followed by a line break and DOCDES
                                    // only when DOCDES is not empty.
                                    if (childView.GetRowCellValue(x, "DOCDES").ToString() != "")
                                    {
                                        d.note = childView.GetRowCellValue(x, "DESETA").ToString() + "\r\n" + childView.GetRowCellValue(x, "DOCDES").ToString() + "";
                                    }
                                    else
                                    {
                                        d.note = childView.GetRowCellValue(x, "DESETA").ToString();
                                    }
                                    d.quant = decimal.Parse(childView.GetRowCellValue(x, "QTA").ToString());
                                    d.stampariga = "S";
                                    d.prezzonetto = "N";
                                    d.magaz = 1;
                                    d.riga = 0;
                                    d.codiva = Int32.Parse(childView.GetRowCellValue(x, "ivaB").ToString());
                                    d.codditt = Properties.Settings.Default.CodiceDitta;

                                    // The fixed discount of 5 uses numero > 50000 while the serie
                                    // test uses >= 50000, so note number 50000 itself gets serie N
                                    // with the forced account and the SCOART discount.
                                    if (test.numero > 50000 && Properties.Settings.Default.CNS == false && ForzaCodiceCliente != "")
                                    {
                                        d.sconto1 = 5;
                                    }
                                    else
                                    {
                                        d.sconto1 = decimal.Parse(childView.GetRowCellValue(x, "SCOART").ToString());
                                    }
                                    d.prezzo = decimal.Parse(childView.GetRowCellValue(x, "PREBOL").ToString());
                                    d.ID = int.Parse(idSessione.Text);
                                    
                                    // A rejected line unselects the note and ends the loop; lines
                                    // already added stay sent to the open document.
                                    risultato = cli.NuovaRigaDocumentoEx(d);
                                    if (!risultato.Esito)
                                    {
                                        LogManager.GetLogger("Invia a Business").Error("Errore nella creazione della Riga " + x + "\r\n" + risultato.ErrDesc);
                                        gridView1.UnselectRow(riga);
                                        throw new System.Exception("Errore nella creazione della Riga " + x);
                                    }
                                    else
                                    {
                                        LogManager.GetLogger("Invia a Business").Debug("Riga " + x + " Creata");
                                    }

                                }

                                i = 8;
                                // SalvaDocumento confirms the session's document; only when it
                                // succeeds is the note marked "I".
                                risultato = cli.SalvaDocumento(int.Parse(idSessione.Text));
                                if (!risultato.Esito)
                                {
                                    LogManager.GetLogger("Invia a Business").Error("Errore Conferma del documento " + test.numero.ToString() + "\r\n" + risultato.ErrDesc);
                                    gridView1.UnselectRow(riga);
                                    throw new System.Exception("Errore Conferma del documento " + test.numero.ToString());
                                }
                                else
                                {
                                    LogManager.GetLogger("Invia a Business").Debug("Documento creato ");
                                    LogManager.GetLogger("Invia a Business").Debug(risultato.Rifout);
                                    LogManager.GetLogger("Invia a Business").Debug(risultato.ID);
                                    // The note is marked "I" only after SalvaDocumento succeeds.
                                    // An error of impostaStato stops the loop like any other.
                                    impostaStato(new int[] { riga }, "I");
                                }
                            }
                        }
                        else
                        {
                            gridView1.UnselectRow(riga);
                            // The message carries the grid row handle, not NUMBOL.
                            throw new System.Exception("Errore nel recupero dei dati della bolla:" + riga.ToString());
                        }
                        gridView1.CollapseMasterRow(riga);
                    }
                    else
                    {
                        // A missing account is logged and counted rather than thrown, so the
                        // remaining notes are still sent.
                        LogManager.GetLogger("Invia a Business").Error("Errore nell'invio della bolla,  il cliente " + gridView1.GetRowCellValue(riga, "CODBUS").ToString() + " non è pèresente in business.");
                        clientiMancanti++;
                        gridView1.UnselectRow(riga);
                    }
                    // The client is closed only when the note did not throw.
                    cli.Close();
                }
                // One summary box for all notes skipped because of a missing account, shown after
                // the loop.
                if (clientiMancanti > 0)
                {
                    System.Windows.Forms.MessageBox.Show("Attenzione, " + clientiMancanti.ToString() + " bolle non sono state inviate causa Cliente non presente in Business!", "Clienti inesistenti",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (System.Exception ex)
            {
                // The inner exception is kept, so the log written by the button handler holds the
                // original error under the stage number.
                throw new Exception("Errore di inizializzazione (" + i.ToString() + ")", ex);
            }

        }

        /// <summary>
        /// Returns true when tblClientiSP has at least one row for CODCLI parsed as int. A
        /// non-numeric CODCLI throws FormatException, which ends the send at stage 5.
        /// </summary>
        private bool ClienteSplitPayment(string codiceCliente)
        {
            bool risultato = false;
            using (SqlConnection cnn = new SqlConnection(Properties.Settings.Default.cnnBusiness))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("Select count(1) FROM tblClientiSP where CodCli=@CodCli", cnn);
                cmd.Parameters.AddWithValue("@CodCli", int.Parse(codiceCliente));
                if (int.Parse(cmd.ExecuteScalar().ToString()) > 0)
                {
                    risultato = true;
                } 
                cnn.Close();
            }
            return risultato;
        }

        /// <summary>
        /// Same lookup as ClienteSplitPayment against tblClientiPA; it decides whether the header
        /// receives riferimpa.
        /// </summary>
        private bool ClientePA(string codiceCliente)
        {
            bool risultato = false;
            using (SqlConnection cnn = new SqlConnection(Properties.Settings.Default.cnnBusiness))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("Select count(1) FROM tblClientiPA where CodCli=@CodCli", cnn);
                cmd.Parameters.AddWithValue("@CodCli", int.Parse(codiceCliente));
                if (int.Parse(cmd.ExecuteScalar().ToString()) > 0)
                {
                    risultato = true;
                }
                cnn.Close();
                
            }
            return risultato;
        }

        private void btnAggiorna_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                AggiornaGriglia();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Fill re-runs both queries. Setting DataSource to null and back makes the grid rebind to
        /// the new result, and BeginUpdate/EndUpdate hold repainting until both assignments are
        /// done. Row handles taken before this call may no longer point to the same notes.
        /// </summary>
        private void AggiornaGriglia()
        {
            sqlDataSource1.Fill();
            grdBolle.BeginUpdate();
            grdBolle.DataSource = null;
            grdBolle.DataSource = sqlDataSource1;
            grdBolle.DataMember = "TBOLLE";
            grdBolle.EndUpdate();
        }

        private void memoEdit1_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Confirms first, then sets the state to "" on the checked rows. This subtracts
        /// ValoreStato from TAGFAT for each row that had a state, including notes already marked
        /// "I"; no ControllaSelezione check runs here.
        /// </summary>
        private void btnResetStato_Click(object sender, EventArgs e)
        {
            try
            {

                if (System.Windows.Forms.MessageBox.Show("Si vuole resettare lo stato ai movimenti scelti?", "Reset", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // The selection is tested after the question, so answering Yes with nothing
                    // checked changes nothing.
                    if (gridView1.SelectedRowsCount > 0)
                    {
                        impostaStato(gridView1.GetSelectedRows(), "");

                        AggiornaGriglia();
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Errore, durante la procedura di invio dati a Business\r\n" + ex.Message);
                ILog log = LogManager.GetLogger("Invio a Business");
                log.Error("Errore, durante la procedura di invio dati a Business\r\n" + ex.Message, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Puts "Not [TIPFAT] like 'C%'" in front of any existing TIPFAT filter, joined with " And
        /// ", which hides rows whose TIPFAT starts with C. Unchecking removes that text and every "
        /// And ". With both checkboxes on, the filter is "[TIPFAT] &lt;&gt; 'NS' And Not [TIPFAT]
        /// like 'C%'" or the reverse; unchecking ESCLUDI NS leaves " And Not [TIPFAT] like 'C%'",
        /// and removing " And " gives "Not [TIPFAT] like 'C%'".
        /// </summary>
        private void chkFiltroNonC_CheckedChanged(object sender, EventArgs e)
        {
            string appFiltroC;
            string appFiltro;
            if (chkFiltroNonC.Checked == true)
            {
                appFiltroC = "Not [TIPFAT] like 'C%'";
                appFiltro = this.gridView1.Columns["TIPFAT"].FilterInfo.FilterString;
                if (appFiltro == "")
                {
                    appFiltro = appFiltroC;
                }
                else
                {
                    appFiltro = appFiltroC + " And " + appFiltro;
                }

                gridView1.Columns["TIPFAT"].FilterInfo = new ColumnFilterInfo(appFiltro);
            }
            else
            {
                appFiltroC = "Not [TIPFAT] like 'C%'";
                appFiltro = this.gridView1.Columns["TIPFAT"].FilterInfo.FilterString;
                appFiltro = appFiltro.Replace(appFiltroC, "");
                appFiltro = appFiltro.Replace(" And ", "");
                gridView1.Columns["TIPFAT"].FilterInfo = new ColumnFilterInfo(appFiltro);
            }
            


        }

        private void btnEsporta_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hides rows whose state is "I" in the mode's state column. Unchecking clears that
        /// column's whole filter, including any condition typed in its auto-filter cell.
        /// </summary>
        private void cmbFatturati_CheckedChanged(object sender, EventArgs e)
        {
            if (!Properties.Settings.Default.CNS)
            {

                if (cmbFatturati.Checked == true)
                {
                    string appFiltroC = "[StatoLogo] <> 'I'";
                    gridView1.Columns["StatoLogo"].FilterInfo = new ColumnFilterInfo(appFiltroC);
                }
                else
                {
                    gridView1.Columns["StatoLogo"].ClearFilter();
                }
            } else
            {
                if (cmbFatturati.Checked == true)
                {
                    string appFiltroC = "[StatoAltro] <> 'I'";
                    gridView1.Columns["StatoAltro"].FilterInfo = new ColumnFilterInfo(appFiltroC);
                }
                else
                {
                    gridView1.Columns["StatoAltro"].ClearFilter();
                }

            }
        }

        /// <summary>
        /// Handles chkNS with the same scheme as chkFiltroNonC on the same TIPFAT column, so the
        /// two filters combine and come apart through the same " And " joining.
        /// </summary>
        private void uiCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            string appFiltroC;
            string appFiltro;
            if (chkNS.Checked == true)
            {
                appFiltroC = "[TIPFAT] <> 'NS'";
                appFiltro = this.gridView1.Columns["TIPFAT"].FilterInfo.FilterString;
                if (appFiltro == "")
                {
                    appFiltro = appFiltroC;
                }
                else
                {
                    appFiltro = appFiltroC + " And " + appFiltro;
                }

                gridView1.Columns["TIPFAT"].FilterInfo = new ColumnFilterInfo(appFiltro);
            }
            else
            {
                appFiltroC = "[TIPFAT] <> 'NS'";
                appFiltro = this.gridView1.Columns["TIPFAT"].FilterInfo.FilterString;
                appFiltro = appFiltro.Replace(appFiltroC, "");
                appFiltro = appFiltro.Replace(" And ", "");
                gridView1.Columns["TIPFAT"].FilterInfo = new ColumnFilterInfo(appFiltro);
            }
        }

        /// <summary>
        /// Runs only in the non-CNS setup and after the user agrees. It collects the notes whose
        /// TAGFAT equals ValoreStatoFINALE, or equals ValoreStato with NUMBOL below 50000, and
        /// finds the invoice number of each in testmag (cnnNTS). When one is found it is written
        /// into TAGFAT.
        /// </summary>
        private void AggiornaNumeriFatturaSARA()
        {
            if (!Properties.Settings.Default.CNS)
            {
                if (MessageBox.Show("Si vuole recuperare i numeri fattura per SARA?", "Reimposto Numeri Fattura",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    List<AnnoNumBol> lstAnnoNumBol = new List<AnnoNumBol>();
                    // The list is filled and the reader closed before any update, so no update
                    // runs on saraCnn while the reader is open.
                    using (OdbcConnection saraCnn = new OdbcConnection(Properties.Settings.Default.cnnSara))
                    {
                        saraCnn.Open();
                        OdbcCommand cmdUpdInfoBol = new OdbcCommand("UPDATE INFO.TBOLLE SET TAGFAT=? WHERE NUMBOL=?", saraCnn);
                        cmdUpdInfoBol.Parameters.Add(new OdbcParameter("@TagFat", OdbcType.Int));
                        cmdUpdInfoBol.Parameters.Add(new OdbcParameter("@NumBol", OdbcType.Decimal));

                        // Positional placeholders: the first "?" takes ValoreStatoFINALE and the
                        // second takes ValoreStato, in the order the parameters are added.
                        OdbcCommand cmdSelInfoBol = new OdbcCommand("SELECT AABOL, NUMBOL FROM INFO.TBOLLE WHERE TAGFAT=? OR (NUMBOL<50000 AND TAGFAT= ? )", saraCnn);
                        cmdSelInfoBol.Parameters.AddWithValue("@ValoreStatoFINALE", Properties.Settings.Default.ValoreStatoFINALE);
                        cmdSelInfoBol.Parameters.AddWithValue("@ValoreStato", Properties.Settings.Default.ValoreStato);
                        OdbcDataReader dtrInfoBol = cmdSelInfoBol.ExecuteReader();
                        while (dtrInfoBol.Read())
                        {
                            // AABOL holds two digits, and adding 2000 gives the four-digit year
                            // that testmag's tm_Anno is compared with.
                            lstAnnoNumBol.Add(new AnnoNumBol(int.Parse(dtrInfoBol[0].ToString()) + 2000, decimal.Parse(dtrInfoBol[1].ToString())));
                        }
                        dtrInfoBol.Close();
                        if (lstAnnoNumBol.Count > 0)
                        {
                            using (SqlConnection nts = new SqlConnection(Properties.Settings.Default.cnnNTS))
                            {
                                nts.Open();
                                SqlCommand cmdSelTestMag = new SqlCommand("select tm_numfat from testmag where tm_tipork = 'B' AND tm_serie = 'E'  AND tm_Anno = @Anno AND tm_numdoc = @Numbol AND tm_flfatt = 'S'", nts);
                                cmdSelTestMag.Parameters.Add(new SqlParameter("@Anno", SqlDbType.Int));
                                cmdSelTestMag.Parameters.Add(new SqlParameter("@NumBol", SqlDbType.Decimal));

                                foreach (AnnoNumBol item in lstAnnoNumBol)
                                {
                                    cmdSelTestMag.Parameters["@Anno"].Value = item.Anno;
                                    cmdSelTestMag.Parameters["@NumBol"].Value = item.NumBol;

                                    // With no invoiced match, ExecuteScalar returns null and the
                                    // note keeps its TAGFAT until a later import.
                                    object fattura = cmdSelTestMag.ExecuteScalar();
                                    if (fattura == null)
                                    {
                                        continue;
                                    }
                                    // TAGFAT takes the invoice number itself, so from then on the
                                    // note matches the SELECT above only if that number equals one
                                    // of the two settings.
                                    int numFat = int.Parse(fattura.ToString());
                                    // Each note's update is committed on its own, so a failure on
                                    // a later note leaves the earlier ones already written.
                                    OdbcCommand cmdInfo = new OdbcCommand("BEGIN WORK", saraCnn);
                                    cmdInfo.ExecuteNonQuery();
                                    cmdUpdInfoBol.Parameters["@TagFat"].Value = numFat;
                                    cmdUpdInfoBol.Parameters["@NumBol"].Value = item.NumBol;
                                    cmdUpdInfoBol.ExecuteNonQuery();
                                    OdbcCommand cmdInfoCommit = new OdbcCommand("COMMIT WORK", saraCnn);
                                    cmdInfoCommit.ExecuteNonQuery();
                                    LogManager.GetLogger("Imposta Stato").Debug("Impostato in SARA tagFat " + numFat + " a NUMBOL = " + item.NumBol.ToString().Replace(",", "."));
                                }
                                nts.Close();
                            }
                        }
                        saraCnn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as btnInvia_Click, but passes "9010082" as ForzaCodiceCliente. In the non-CNS
        /// setup, serie N notes then go to that account with the fixed payment, agent and discount
        /// set in InviaABusiness.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
             
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (gridView1.SelectedRowsCount > 0 && ControllaSelezione(gridView1.GetSelectedRows()))
                {
                    if (MessageBox.Show("Confermi l'invio delle righe selezionate?", "Conferma invio", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        InviaABusiness(gridView1.GetSelectedRows(), "9010082");

                        ILog log = LogManager.GetLogger("Invio a Business");
                        log.Info("Invio documenti terminato");

                        System.Windows.Forms.MessageBox.Show("Invio documenti terminato.", "Importazione Terminata",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        AggiornaGriglia();
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Errore, durante la procedura di invio dati a Business\r\n" + ex.Message);
                ILog log = LogManager.GetLogger("Invio a Business");
                log.Error("Errore, durante la procedura di invio dati a Business\r\n" + ex.Message, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Lets the user replace CODBUS in _TBOLLE for a single note whose CODBUS, trimmed, is
        /// "9019999". The new text is stored without any check of its content.
        /// </summary>
        private void cmbCambiaConto_Click(object sender, EventArgs e)
        {

            SqlConnection cnn = new SqlConnection(Properties.Settings.Default.cnnBusiness);

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Exactly one checked row is required; any other count shows the warning at the
                // bottom.
                if (gridView1.SelectedRowsCount == 1)
                {
                    if (gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], "CODBUS").ToString().Trim() == "9019999")
                    {

                        String codConto = "";

                        // Cancelling skips the update, but the grid below is reloaded anyway.
                        if (ShowInputDialog(ref codConto) == DialogResult.OK)
                        {
                            //Aggiorno lo stato in Business
                            decimal appNumBol = (decimal)gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], "NUMBOL");

                            cnn.Open();

                            string commandoSql = "UPDATE _TBOLLE SET " 
                                + " CODBUS = @CODBUS WHERE NUMBOL=@NUMBOL";

                            SqlCommand cmd = new SqlCommand(commandoSql, cnn);

                            cmd.Parameters.Add(new SqlParameter("@CODBUS", SqlDbType.NChar, 10));
                            cmd.Parameters.Add(new SqlParameter("@NUMBOL", SqlDbType.Decimal));
                            cmd.Parameters["@CODBUS"].Value = codConto;
                            cmd.Parameters["@NUMBOL"].Value = appNumBol;
                            cmd.ExecuteNonQuery();

                            cnn.Close();

                        }




                        // Reloads so the grid shows the new CODBUS, which ControllaSelezione and
                        // InviaABusiness read on the next send.
                        AggiornaGriglia();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Attenzione!, l'operazione può essere fatta solo per codice business uguale a 9019999!", "Errata selezione"
                            , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Attenzione!, l'operazione può essere fatta solo per un documento!", "Errata selezione"
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Errore, durante la procedura di cambio conto\r\n" + ex.Message);
                ILog log = LogManager.GetLogger("Cambio Conto");
                log.Error("Errore, durante la procedura di cambio conto\r\n" + ex.Message, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;

                // The connection may already be closed or never opened here, so any error from
                // Close is ignored.
                try
                {
                    cnn.Close();
                }
                catch
                {
                    
                    
                }
            }

        }

        /// <summary>
        /// Builds a 200x70 fixed dialog with the text prefilled from input. Enter acts as OK and
        /// Esc as Cancel through AcceptButton/CancelButton. The typed text is copied back into
        /// input whatever button closed the dialog, so the caller must check the returned
        /// DialogResult.
        /// </summary>
        private static DialogResult ShowInputDialog(ref string input)
        {
            System.Drawing.Size size = new System.Drawing.Size(200, 70);
            Form inputBox = new Form();

            inputBox.FormBorderStyle = FormBorderStyle.FixedDialog;
            inputBox.ClientSize = size;
            inputBox.Text = "Nuovo Conto";
   
            System.Windows.Forms.TextBox textBox = new System.Windows.Forms.TextBox();
   
            textBox.Size = new System.Drawing.Size(size.Width - 10, 23);
            textBox.Location = new System.Drawing.Point(5, 5);
            textBox.Text = input;
            inputBox.Controls.Add(textBox);
   
            Button okButton = new Button();
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "&OK";
            // With width 200, OK sits at x = 40 and Annulla at x = 120, both at y = 39.
            okButton.Location = new System.Drawing.Point(size.Width - 80 - 80, 39);
            inputBox.Controls.Add(okButton);
   
            Button cancelButton = new Button();
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.Text = "&Annulla";
            cancelButton.Location = new System.Drawing.Point(size.Width - 80, 39);
            inputBox.Controls.Add(cancelButton);
   
            inputBox.AcceptButton = okButton;
            inputBox.CancelButton = cancelButton;
   
            DialogResult result = inputBox.ShowDialog();
            input = textBox.Text;
            inputBox.Dispose();
            return result;
        }

        private void grdBolle_Click(object sender, EventArgs e)
        {

        }

        private void dtInizio_EditValueChanged(object sender, EventArgs e)
        {

        }

       
        /// <summary>
        /// Asks AutoUpdate whether a newer version exists when the form loads; a true result closes
        /// the form right away.
        /// </summary>
        private void FrmEvleTra_Load(object sender, EventArgs e)
        {
            AutoUpdate.AutoUpdate au= new AutoUpdate.AutoUpdate();
            string res = "";
            List<string> filesDaAvere = new List<string>();
            //Vedere se c'è una versione nuova
            if ( au.AutoUpdate(ref res, "http://updates.vendor.example/UpdatesFolder/EvleTra", "http://ping.vendor.example",null,null, filesDaAvere))
            {
                this.Close();
            }
        }
    }
}
