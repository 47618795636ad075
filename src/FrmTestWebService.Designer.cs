namespace JalteRio
{
    partial class FrmTestWebService
    {
        /// <summary>
        ///  Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnProva;
        private System.Windows.Forms.TextBox txtRisultato;

        /// <summary>
        ///  Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">se true, eliminare le risorse gestite; 
        /// altrimenti false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        ///  Metodo necessario per il supporto della finestra di progettazione. 
        ///  Non modificare 
        ///  il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnProva = new System.Windows.Forms.Button();
            this.txtRisultato = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnProva
            // 
            this.btnProva.Location = new System.Drawing.Point(12, 12);
            this.btnProva.Name = "btnProva";
            this.btnProva.Size = new System.Drawing.Size(120, 30);
            this.btnProva.TabIndex = 0;
            this.btnProva.Text = "INIZIALIZZA";
            this.btnProva.Click += new System.EventHandler(this.btnProva_Click);
            // 
            // txtRisultato
            // 
            this.txtRisultato.Location = new System.Drawing.Point(12, 50);
            this.txtRisultato.Multiline = true;
            this.txtRisultato.Name = "txtRisultato";
            this.txtRisultato.ReadOnly = true;
            this.txtRisultato.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRisultato.Size = new System.Drawing.Size(360, 100);
            this.txtRisultato.TabIndex = 1;
            // 
            // FrmTestWebService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 162);
            this.Controls.Add(this.btnProva);
            this.Controls.Add(this.txtRisultato);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTestWebService";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Test Web Service";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
