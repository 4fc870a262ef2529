namespace Sismica
{
    partial class Altezze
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
            System.Windows.Forms.DataGridViewTextBoxColumn colNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colV0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colV1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colV2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colT1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colT2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colH0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colH1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colTotale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabella = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.tabella)).BeginInit();
            this.SuspendLayout();
            // 
            // tabella
            // 
            this.tabella.AllowUserToAddRows = false;
            this.tabella.AllowUserToDeleteRows = false;
            this.tabella.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.tabella.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] { colNome, colV0, colV1, colV2, colT1, colT2, colH0, colH1, colTotale } );
            this.tabella.DefaultCellStyle.Format = "0.##";
            this.tabella.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabella.Name = "tabella";
            this.tabella.ReadOnly = true;
            this.tabella.RowHeadersVisible = false;
            this.tabella.TabIndex = 0;
            // 
            // colNome
            // 
            colNome.HeaderText = "Nome";
            colNome.Name = "colNome";
            // 
            // colV0
            // 
            colV0.HeaderText = "V0 (m/s)";
            colV0.Name = "colV0";
            // 
            // colV1
            // 
            colV1.HeaderText = "V1 (m/s)";
            colV1.Name = "colV1";
            // 
            // colV2
            // 
            colV2.HeaderText = "V2 (m/s)";
            colV2.Name = "colV2";
            // 
            // colT1
            // 
            colT1.HeaderText = "T1 (ms)";
            colT1.Name = "colT1";
            // 
            // colT2
            // 
            colT2.HeaderText = "T2 (ms)";
            colT2.Name = "colT2";
            // 
            // colH0
            // 
            colH0.HeaderText = "H0 (m)";
            colH0.Name = "colH0";
            // 
            // colH1
            // 
            colH1.HeaderText = "H1 (m)";
            colH1.Name = "colH1";
            // 
            // colTotale
            // 
            colTotale.HeaderText = "hTotal (m)";
            colTotale.Name = "colTotale";
            // 
            // Altezze
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 600, 150 );
            this.Controls.Add( this.tabella );
            this.Name = "Altezze";
            this.Text = "Altezze";
            this.Load += new System.EventHandler( this.Altezze_Load );
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.Altezze_FormClosed );
            ((System.ComponentModel.ISupportInitialize)(this.tabella)).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.DataGridView tabella;
    }
}
