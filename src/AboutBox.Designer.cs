namespace Sismica
{
    partial class AboutBox
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Button okButton;
            this.labelProdotto = new System.Windows.Forms.Label();
            this.labelVersione = new System.Windows.Forms.Label();
            okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProdotto
            // 
            this.labelProdotto.AutoSize = true;
            this.labelProdotto.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold );
            this.labelProdotto.Location = new System.Drawing.Point( 12, 12 );
            this.labelProdotto.Name = "labelProdotto";
            this.labelProdotto.TabIndex = 0;
            // 
            // labelVersione
            // 
            this.labelVersione.AutoSize = true;
            this.labelVersione.Location = new System.Drawing.Point( 12, 42 );
            this.labelVersione.Name = "labelVersione";
            this.labelVersione.TabIndex = 1;
            // 
            // okButton
            // 
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Location = new System.Drawing.Point( 177, 70 );
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size( 75, 23 );
            okButton.TabIndex = 2;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            // 
            // AboutBox
            // 
            this.AcceptButton = okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = okButton;
            this.ClientSize = new System.Drawing.Size( 264, 105 );
            this.Controls.Add( this.labelProdotto );
            this.Controls.Add( this.labelVersione );
            this.Controls.Add( okButton );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelProdotto;
        private System.Windows.Forms.Label labelVersione;
    }
}
