namespace Sismica
{
    partial class Plot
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
            System.Windows.Forms.Panel barra;
            this.scoppioCombo = new System.Windows.Forms.ComboBox();
            this.velocitaLabel = new System.Windows.Forms.Label();
            this.grafico = new System.Windows.Forms.PictureBox();
            barra = new System.Windows.Forms.Panel();
            barra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grafico)).BeginInit();
            this.SuspendLayout();
            // 
            // barra
            // 
            barra.Controls.Add( this.velocitaLabel );
            barra.Controls.Add( this.scoppioCombo );
            barra.Dock = System.Windows.Forms.DockStyle.Top;
            barra.Name = "barra";
            barra.Size = new System.Drawing.Size( 560, 28 );
            barra.TabIndex = 0;
            // 
            // scoppioCombo
            // 
            this.scoppioCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scoppioCombo.Location = new System.Drawing.Point( 3, 3 );
            this.scoppioCombo.Name = "scoppioCombo";
            this.scoppioCombo.Size = new System.Drawing.Size( 121, 21 );
            this.scoppioCombo.TabIndex = 0;
            this.scoppioCombo.SelectedIndexChanged += new System.EventHandler( this.scoppioCombo_SelectedIndexChanged );
            // 
            // velocitaLabel
            // 
            this.velocitaLabel.AutoSize = true;
            this.velocitaLabel.Location = new System.Drawing.Point( 135, 7 );
            this.velocitaLabel.Name = "velocitaLabel";
            this.velocitaLabel.TabIndex = 1;
            // 
            // grafico
            // 
            this.grafico.BackColor = System.Drawing.Color.White;
            this.grafico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grafico.Name = "grafico";
            this.grafico.TabIndex = 1;
            this.grafico.TabStop = false;
            this.grafico.Paint += new System.Windows.Forms.PaintEventHandler( this.grafico_Paint );
            this.grafico.MouseClick += new System.Windows.Forms.MouseEventHandler( this.grafico_MouseClick );
            this.grafico.Resize += new System.EventHandler( this.grafico_Resize );
            // 
            // Plot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 560, 360 );
            this.Controls.Add( this.grafico );
            this.Controls.Add( barra );
            this.Name = "Plot";
            this.Text = "Plot";
            this.Load += new System.EventHandler( this.Plot_Load );
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.Plot_FormClosed );
            barra.ResumeLayout( false );
            barra.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grafico)).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.ComboBox scoppioCombo;
        private System.Windows.Forms.Label velocitaLabel;
        private System.Windows.Forms.PictureBox grafico;
    }
}
