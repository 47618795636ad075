/*
 * Drives the program's forms from tests and reaches its databases directly. The static constructor
 * loads the program's settings from this assembly's configuration and starts one STA thread that
 * runs queued actions in order. Esegui hands an action to that thread, blocks the test until it
 * ends and rethrows its exception there; ConForm and Premi go through it. A timer on the same
 * thread calls Rispondi, which fills in and closes the password, message-box and account dialogs
 * from the static fields Password, Risposte and Conto and records message texts in Messaggi.
 * Because this state is static and shared, tests run one at a time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace JalteRio.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread and answers their dialogs as a user would: the
    /// password, the message boxes (their texts are kept in Messaggi) and the account prompt.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// No Static flag, so only instance members are found, public or private.
        /// </summary>
        const BindingFlags Privato = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Filled by test threads and drained by the UI thread, one action at a time in arrival
        /// order.
        /// </summary>
        static readonly BlockingCollection<Action> coda = new BlockingCollection<Action>();
        public static readonly List<string> Messaggi = new List<string>();
        /// <summary>
        /// One answer is taken per message box, in order; once it is empty, the default answer is
        /// used.
        /// </summary>
        public static readonly Queue<DialogResult> Risposte = new Queue<DialogResult>();
        /// <summary>
        /// Null makes Rispondi cancel the password dialog instead of confirming it.
        /// </summary>
        public static string Password;
        public static string Conto;
        /// <summary>
        /// Set while Rispondi runs: pressing a dialog's button can open a modal message box whose
        /// loop ticks the timer again, and the nested call must return at once.
        /// </summary>
        static bool inRisposta;

        static Ui()
        {
            // The program finds Log4Net.config in the folder it starts from.
            Environment.CurrentDirectory = System.IO.Path.GetDirectoryName(typeof(FrmEvleTra).Assembly.Location);
            // Mono's settings provider reads the entry program's configuration, here the test
            // runner's: the program's settings are taken from this assembly's configuration.
            var sezione = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/JalteRio.Properties.Settings");
            // Each value is converted from its XML text to the setting's type with invariant
            // culture, so a decimal "1.5" reads the same on any locale.
            foreach (SettingElement s in sezione.Settings)
            {
                // A name missing from the program's Settings gives a null property here, and the
                // static constructor fails.
                var tipo = Impostazioni().Properties[s.Name].PropertyType;
                Impostazioni()[s.Name] = System.ComponentModel.TypeDescriptor.GetConverter(tipo).ConvertFromInvariantString(s.Value.ValueXml.InnerText);
            }
            var thread = new Thread(() =>
            {
                WindowsFormsSynchronizationContext.AutoInstall = false;   // as Program.Main
                // Ticks arrive only while messages are pumped, that is inside a modal dialog's
                // loop or the DoEvents in Esegui, not while the thread waits for the next action.
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => Rispondi();
                timer.Start();
                // Blocks until an action is queued; the queue is never completed, so this loop
                // ends only with the process.
                foreach (var azione in coda.GetConsumingEnumerable())
                    azione();
            });
            // WinForms needs a single-threaded apartment for its dialogs and OLE features.
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the test host alive after the tests end.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Clears the answers and the messages seen; the password is the right one.</summary>
        public static void Azzera()
        {
            Messaggi.Clear();
            Risposte.Clear();
            // The password stored in the settings is the right one, so the password dialog is
            // passed.
            Password = Impostazione<string>("Password");
            // Null answers the account prompt with Cancel.
            Conto = null;
        }

        public static void Esegui(Action azione)
        {
            Exception errore = null;
            // Set in finally, so the waiting test wakes even when the action throws.
            var fatto = new ManualResetEventSlim();
            coda.Add(() =>
            {
                // DoEvents lets the form handle the messages the action queued (layout, painting,
                // timer ticks) before the test looks at it. Handlers called by reflection throw
                // TargetInvocationException, so its inner exception is reported instead.
                try { azione(); Application.DoEvents(); }
                catch (Exception e) { errore = e is TargetInvocationException ? e.InnerException : e; }
                finally { fatto.Set(); }
            });
            // A dialog nobody answers keeps the action from returning; after three minutes the
            // test fails, and later actions queue behind the stuck one.
            if (!fatto.Wait(TimeSpan.FromMinutes(3)))
                throw new TimeoutException("UI bloccata");
            // Capture keeps the exception's original stack trace when it is rethrown on the test
            // thread.
            if (errore != null)
                ExceptionDispatchInfo.Capture(errore).Throw();
        }

        /// <summary>Opens the main window (after the password), works in it and closes it.</summary>
        public static void ConForm(Action<FrmEvleTra> azione)
        {
            // Assigned on the UI thread; Esegui's wait makes the value visible here before azione
            // runs.
            FrmEvleTra form = null;
            Esegui(() => { form = new FrmEvleTra(); form.Show(); });
            try
            {
                // Runs on the test thread: anything that touches controls must go through Esegui.
                azione(form);
            }
            finally
            {
                // Disposed in finally, so a failed assertion does not leave the window open for
                // the next test.
                Esegui(() => form.Dispose());
            }
        }

        /// <summary>Runs one of the form's event handlers, as its button or check box does.</summary>
        public static void Premi(Form form, string gestore)
        {
            // The form is passed as sender, e.g. Premi(form, "btnControllate_Click") calls that
            // handler with (form, EventArgs.Empty); a name that matches no method makes GetMethod
            // return null, and the call fails with NullReferenceException.
            Esegui(() => form.GetType().GetMethod(gestore, Privato).Invoke(form, new object[] { form, EventArgs.Empty }));
        }

        public static T Campo<T>(object oggetto, string nome)
        {
            // Looks the field up on the object's runtime type; private fields declared in a base
            // class are not found with these flags.
            return (T)oggetto.GetType().GetField(nome, Privato).GetValue(oggetto);
        }

        static ApplicationSettingsBase Impostazioni()
        {
            // The Default instance is the one the program's code reads, so values set here change
            // the program's behaviour in this process.
            var tipo = typeof(FrmEvleTra).Assembly.GetType("JalteRio.Properties.Settings");
            return (ApplicationSettingsBase)tipo.GetProperty("Default").GetValue(null);
        }

        public static T Impostazione<T>(string nome)
        {
            return (T)Impostazioni()[nome];
        }

        /// <summary>Changes an application setting in memory until the result is disposed.</summary>
        public static IDisposable Imposta(string nome, object valore)
        {
            // Value read before the change; Dispose writes it back, so changes nested on one name
            // must be undone in reverse order.
            var prima = Impostazioni()[nome];
            Impostazioni()[nome] = valore;
            return new Ripristino(() => Impostazioni()[nome] = prima);
        }

        sealed class Ripristino : IDisposable
        {
            readonly Action azione;
            public Ripristino(Action azione) { this.azione = azione; }
            public void Dispose() { azione(); }
        }

        static void Rispondi()
        {
            if (inRisposta)
                return;
            inRisposta = true;
            try
            {
                // Copied first, because a dialog closed by setting its DialogResult leaves
                // OpenForms while it is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Skips forms that are not shown yet or are closing.
                    if (!f.Visible)
                        continue;
                    if (f is frmPWD)
                    {
                        // Text is set before the button handler runs, because the handler reads
                        // the text box.
                        Campo<TextBox>(f, "txtPassword").Text = Password ?? "";
                        f.GetType().GetMethod(Password == null ? "btnAnnulla_Click" : "btnOK_Click", Privato)
                            .Invoke(f, new object[] { f, EventArgs.Empty });
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        // The message box is recognised by its type name, and its text and buttons
                        // are read from its private fields.
                        Messaggi.Add(Campo<string>(f, "msgbox_text"));
                        var pulsanti = Campo<MessageBoxButtons>(f, "msgbox_buttons");
                        // With Risposte empty, a YesNo box is answered Yes and any other box OK; a
                        // queued No answers the next box instead. Setting DialogResult closes a
                        // modal form.
                        f.DialogResult = Risposte.Count > 0 ? Risposte.Dequeue()
                            : pulsanti == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                    }
                    else if (f.Text == "Nuovo Conto")
                    {
                        // Only the first text box among the prompt's direct controls is filled.
                        f.Controls.OfType<TextBox>().First().Text = Conto ?? "";
                        f.DialogResult = Conto == null ? DialogResult.Cancel : DialogResult.OK;
                    }
                }
            }
            finally
            {
                inRisposta = false;
            }
        }
    }

    /// <summary>
    /// The program's own databases, reached through the connections of its configuration: the
    /// staging database and the Business database over SqlClient, SARA over ODBC.
    /// </summary>
    public static class Db
    {
        /// <summary>
        /// Reads the configuration file, not the in-memory settings, so a value changed by
        /// Ui.Imposta does not change these connections.
        /// </summary>
        static string Connessione(string nome)
        {
            return ConfigurationManager.ConnectionStrings["JalteRio.Properties.Settings." + nome].ConnectionString;
        }

        static T ConSql<T>(string nome, string sql, object[] valori, Func<SqlCommand, T> azione)
        {
            using (var cnn = new SqlConnection(Connessione(nome)))
            {
                cnn.Open();
                var cmd = new SqlCommand(sql, cnn);
                for (int i = 0; i < valori.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, valori[i] ?? DBNull.Value);
                return azione(cmd);
            }
        }

        public static void Staging(string sql, params object[] valori)
        {
            // The staging tables are reached through the connection named cnnBusiness.
            ConSql("cnnBusiness", sql, valori, c => c.ExecuteNonQuery());
        }

        public static object ValoreStaging(string sql, params object[] valori)
        {
            return ConSql("cnnBusiness", sql, valori, c => c.ExecuteScalar());
        }

        public static void Business(string sql, params object[] valori)
        {
            // The Business tables are reached through the connection named cnnNTS.
            ConSql("cnnNTS", sql, valori, c => c.ExecuteNonQuery());
        }

        public static object ValoreBusiness(string sql, params object[] valori)
        {
            return ConSql("cnnNTS", sql, valori, c => c.ExecuteScalar());
        }

        static T ConSara<T>(string sql, object[] valori, Func<OdbcCommand, T> azione)
        {
            using (var cnn = new OdbcConnection(Connessione("cnnSara")))
            {
                cnn.Open();
                var cmd = new OdbcCommand(sql, cnn);
                foreach (var v in valori)
                    cmd.Parameters.AddWithValue("?", v ?? DBNull.Value);
                return azione(cmd);
            }
        }

        public static void Sara(string sql, params object[] valori)
        {
            ConSara(sql, valori, c => c.ExecuteNonQuery());
        }

        public static object ValoreSara(string sql, params object[] valori)
        {
            return ConSara(sql, valori, c => c.ExecuteScalar());
        }
    }
}
