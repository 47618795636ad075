using System;
using System.Windows.Forms;

namespace JalteRio
{
    /// <summary>
    /// Chiede la password all'avvio. PasswordCorretta e' vera solo quando il testo digitato e'
    /// uguale all'impostazione Password; Annulla o la chiusura della finestra la lasciano falsa.
    /// </summary>
    public partial class frmPWD : Form
    {
        public bool PasswordCorretta { get; private set; }

        public frmPWD()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            PasswordCorretta = txtPassword.Text == Properties.Settings.Default.Password;
            this.Close();
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            PasswordCorretta = false;
            this.Close();
        }
    }
}
