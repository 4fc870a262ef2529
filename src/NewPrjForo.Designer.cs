namespace Sismica
{
    partial class NewPrjForo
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Button okButton;
            System.Windows.Forms.Button cancelButton;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label7;
            System.Windows.Forms.Label label8;
            this.offset = new System.Windows.Forms.TextBox();
            this.numGeofoni = new System.Windows.Forms.TextBox();
            this.primoGeo = new System.Windows.Forms.TextBox();
            this.distanza = new System.Windows.Forms.TextBox();
            this.groupBoxGeofoni = new System.Windows.Forms.GroupBox();
            this.scoppioIcon = new System.Windows.Forms.PictureBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider( this.components );
            this.geofonoIcon = new System.Windows.Forms.PictureBox();
            this.groupBoxScoppi = new System.Windows.Forms.GroupBox();
            okButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            this.groupBoxGeofoni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scoppioIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geofonoIcon)).BeginInit();
            this.groupBoxScoppi.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Location = new System.Drawing.Point( 283, 18 );
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size( 75, 23 );
            okButton.TabIndex = 2;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new System.EventHandler( this.okButton_Click );
            // 
            // cancelButton
            // 
            cancelButton.CausesValidation = false;
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point( 283, 57 );
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size( 75, 23 );
            cancelButton.TabIndex = 3;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point( 28, 28 );
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size( 72, 13 );
            label1.TabIndex = 4;
            label1.Text = "Num. Geofoni";
            label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point( 7, 20 );
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size( 94, 13 );
            label2.TabIndex = 4;
            label2.Text = "Offset Scoppio (m)";
            label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point( 3, 54 );
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size( 97, 13 );
            label3.TabIndex = 4;
            label3.Text = "Posizione primo (m)";
            label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point( 16, 80 );
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size( 84, 13 );
            label4.TabIndex = 4;
            label4.Text = "Interdistanza (m)";
            label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point( 169, 20 );
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size( 58, 13 );
            label5.TabIndex = 7;
            label5.Text = "[-100, 100]";
            label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point( 168, 54 );
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size( 82, 13 );
            label6.TabIndex = 7;
            label6.Text = "[-30000, 30000]";
            label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point( 168, 80 );
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size( 43, 13 );
            label7.TabIndex = 7;
            label7.Text = "[1, 100]";
            label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point( 168, 28 );
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size( 37, 13 );
            label8.TabIndex = 4;
            label8.Text = "[1, 30]";
            label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // offset
            // 
            this.errorProvider.SetIconAlignment(this.offset, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider.SetIconPadding(this.offset, -8);
            this.offset.Location = new System.Drawing.Point( 106, 17 );
            this.offset.Name = "offset";
            this.offset.Size = new System.Drawing.Size( 57, 20 );
            this.offset.TabIndex = 0;
            this.offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.offset.Validating += new System.ComponentModel.CancelEventHandler( this.offsetScoppio_Validating );
            // 
            // numGeofoni
            // 
            this.errorProvider.SetIconAlignment(this.numGeofoni, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider.SetIconPadding(this.numGeofoni, -8);
            this.numGeofoni.Location = new System.Drawing.Point( 105, 25 );
            this.numGeofoni.Name = "numGeofoni";
            this.numGeofoni.Size = new System.Drawing.Size( 57, 20 );
            this.numGeofoni.TabIndex = 0;
            this.numGeofoni.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numGeofoni.Validating += new System.ComponentModel.CancelEventHandler( this.numGeofoni_Validating );
            // 
            // primoGeo
            // 
            this.errorProvider.SetIconAlignment(this.primoGeo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider.SetIconPadding(this.primoGeo, -8);
            this.primoGeo.Location = new System.Drawing.Point( 105, 51 );
            this.primoGeo.Name = "primoGeo";
            this.primoGeo.Size = new System.Drawing.Size( 57, 20 );
            this.primoGeo.TabIndex = 1;
            this.primoGeo.Text = "5";
            this.primoGeo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.primoGeo.Validating += new System.ComponentModel.CancelEventHandler( this.PosizionePrimoValidating );
            // 
            // distanza
            // 
            this.errorProvider.SetIconAlignment(this.distanza, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider.SetIconPadding(this.distanza, -8);
            this.distanza.Location = new System.Drawing.Point( 105, 77 );
            this.distanza.Name = "distanza";
            this.distanza.Size = new System.Drawing.Size( 57, 20 );
            this.distanza.TabIndex = 2;
            this.distanza.Text = "5";
            this.distanza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.distanza.Validating += new System.ComponentModel.CancelEventHandler( this.InterdistanzaValidating );
            // 
            // groupBoxGeofoni
            // 
            this.groupBoxGeofoni.Controls.Add( label6 );
            this.groupBoxGeofoni.Controls.Add( label7 );
            this.groupBoxGeofoni.Controls.Add( this.primoGeo );
            this.groupBoxGeofoni.Controls.Add( this.numGeofoni );
            this.groupBoxGeofoni.Controls.Add( this.distanza );
            this.groupBoxGeofoni.Controls.Add( label3 );
            this.groupBoxGeofoni.Controls.Add( label1 );
            this.groupBoxGeofoni.Controls.Add( label8 );
            this.groupBoxGeofoni.Controls.Add( label4 );
            this.groupBoxGeofoni.Location = new System.Drawing.Point( 13, 60 );
            this.groupBoxGeofoni.Name = "groupBoxGeofoni";
            this.groupBoxGeofoni.Size = new System.Drawing.Size( 256, 114 );
            this.groupBoxGeofoni.TabIndex = 1;
            this.groupBoxGeofoni.TabStop = false;
            this.groupBoxGeofoni.Text = "Geofoni";
            // 
            // scoppioIcon
            // 
            this.scoppioIcon.Image = global::Sismica.Properties.Resources.Shot;
            this.scoppioIcon.Location = new System.Drawing.Point( 4, 12 );
            this.scoppioIcon.Name = "scoppioIcon";
            this.scoppioIcon.Size = new System.Drawing.Size( 17, 17 );
            this.scoppioIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.scoppioIcon.TabIndex = 6;
            this.scoppioIcon.TabStop = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // geofonoIcon
            // 
            this.geofonoIcon.BackColor = System.Drawing.Color.Transparent;
            this.geofonoIcon.Image = global::Sismica.Properties.Resources.Picchettino;
            this.geofonoIcon.Location = new System.Drawing.Point( 5, 60 );
            this.geofonoIcon.Name = "geofonoIcon";
            this.geofonoIcon.Size = new System.Drawing.Size( 17, 17 );
            this.geofonoIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.geofonoIcon.TabIndex = 6;
            this.geofonoIcon.TabStop = false;
            // 
            // groupBoxScoppi
            // 
            this.groupBoxScoppi.Controls.Add( this.offset );
            this.groupBoxScoppi.Controls.Add( label2 );
            this.groupBoxScoppi.Controls.Add( label5 );
            this.groupBoxScoppi.Location = new System.Drawing.Point( 12, 12 );
            this.groupBoxScoppi.Name = "groupBoxScoppi";
            this.groupBoxScoppi.Size = new System.Drawing.Size( 257, 42 );
            this.groupBoxScoppi.TabIndex = 8;
            this.groupBoxScoppi.TabStop = false;
            this.groupBoxScoppi.Text = "Scoppi";
            // 
            // NewPrjForo
            // 
            this.AcceptButton = okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = cancelButton;
            this.ClientSize = new System.Drawing.Size( 369, 190 );
            this.Controls.Add( this.geofonoIcon );
            this.Controls.Add( this.scoppioIcon );
            this.Controls.Add( this.groupBoxScoppi );
            this.Controls.Add( this.groupBoxGeofoni );
            this.Controls.Add( cancelButton );
            this.Controls.Add( okButton );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewPrjForo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Definizione Progetto";
            this.Load += new System.EventHandler( this.NewPrjForo_Load );
            this.groupBoxGeofoni.ResumeLayout( false );
            this.groupBoxGeofoni.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scoppioIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geofonoIcon)).EndInit();
            this.groupBoxScoppi.ResumeLayout( false );
            this.groupBoxScoppi.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox offset;
        private System.Windows.Forms.TextBox numGeofoni;
        private System.Windows.Forms.TextBox primoGeo;
        private System.Windows.Forms.TextBox distanza;
        private System.Windows.Forms.GroupBox groupBoxGeofoni;
        private System.Windows.Forms.PictureBox scoppioIcon;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.PictureBox geofonoIcon;
        private System.Windows.Forms.GroupBox groupBoxScoppi;
    }
}
