namespace Sismica
{
    partial class GeometriaIntercette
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
            System.Windows.Forms.Button cancelButton;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.DataGridViewTextBoxColumn scoppioID;
            System.Windows.Forms.DataGridViewTextBoxColumn scoppioNome;
            System.Windows.Forms.DataGridViewTextBoxColumn scoppioX;
            System.Windows.Forms.DataGridViewTextBoxColumn scoppioY;
            System.Windows.Forms.DataGridViewTextBoxColumn geofonoX;
            System.Windows.Forms.DataGridViewTextBoxColumn geofonoY;
            this.nome = new System.Windows.Forms.TextBox();
            this.localita = new System.Windows.Forms.TextBox();
            this.data = new System.Windows.Forms.DateTimePicker();
            this.scoppiGrid = new System.Windows.Forms.DataGridView();
            this.geofoniGrid = new System.Windows.Forms.DataGridView();
            okButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            scoppioID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            scoppioNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            scoppioX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            scoppioY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            geofonoX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            geofonoY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.scoppiGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geofoniGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            okButton.Location = new System.Drawing.Point( 473, 12 );
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size( 75, 23 );
            okButton.TabIndex = 5;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new System.EventHandler( this.okButton_Click );
            // 
            // cancelButton
            // 
            cancelButton.CausesValidation = false;
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point( 473, 41 );
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size( 75, 23 );
            cancelButton.TabIndex = 6;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point( 12, 15 );
            label1.Name = "label1";
            label1.TabIndex = 7;
            label1.Text = "Nome";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point( 12, 41 );
            label2.Name = "label2";
            label2.TabIndex = 8;
            label2.Text = "Località";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point( 12, 67 );
            label3.Name = "label3";
            label3.TabIndex = 9;
            label3.Text = "Data";
            // 
            // nome
            // 
            this.nome.Location = new System.Drawing.Point( 72, 12 );
            this.nome.Name = "nome";
            this.nome.Size = new System.Drawing.Size( 200, 20 );
            this.nome.TabIndex = 0;
            // 
            // localita
            // 
            this.localita.Location = new System.Drawing.Point( 72, 38 );
            this.localita.Name = "localita";
            this.localita.Size = new System.Drawing.Size( 200, 20 );
            this.localita.TabIndex = 1;
            // 
            // data
            // 
            this.data.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.data.Location = new System.Drawing.Point( 72, 64 );
            this.data.Name = "data";
            this.data.Size = new System.Drawing.Size( 100, 20 );
            this.data.TabIndex = 2;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point( 12, 90 );
            label4.Name = "label4";
            label4.TabIndex = 10;
            label4.Text = "Scoppi";
            // 
            // scoppiGrid
            // 
            this.scoppiGrid.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] { scoppioID, scoppioNome, scoppioX, scoppioY } );
            this.scoppiGrid.Location = new System.Drawing.Point( 12, 106 );
            this.scoppiGrid.Name = "scoppiGrid";
            this.scoppiGrid.Size = new System.Drawing.Size( 536, 110 );
            this.scoppiGrid.TabIndex = 3;
            this.scoppiGrid.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler( this.scoppiGrid_RowsRemoved );
            this.scoppiGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler( this.scoppiGrid_CellValueChanged );
            // 
            // scoppioID
            // 
            scoppioID.HeaderText = "ID";
            scoppioID.Name = "ID";
            scoppioID.ReadOnly = true;
            // 
            // scoppioNome
            // 
            scoppioNome.HeaderText = "Nome";
            scoppioNome.Name = "Nome";
            // 
            // scoppioX
            // 
            scoppioX.HeaderText = "X (m)";
            scoppioX.Name = "X";
            // 
            // scoppioY
            // 
            scoppioY.HeaderText = "Y (m)";
            scoppioY.Name = "Y";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point( 12, 226 );
            label5.Name = "label5";
            label5.TabIndex = 11;
            label5.Text = "Geofoni";
            // 
            // geofoniGrid
            // 
            this.geofoniGrid.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] { geofonoX, geofonoY } );
            this.geofoniGrid.Location = new System.Drawing.Point( 12, 242 );
            this.geofoniGrid.Name = "geofoniGrid";
            this.geofoniGrid.Size = new System.Drawing.Size( 536, 200 );
            this.geofoniGrid.TabIndex = 4;
            // 
            // geofonoX
            // 
            geofonoX.HeaderText = "X (m)";
            geofonoX.Name = "X";
            // 
            // geofonoY
            // 
            geofonoY.HeaderText = "Y (m)";
            geofonoY.Name = "Y";
            // 
            // GeometriaIntercette
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = cancelButton;
            this.ClientSize = new System.Drawing.Size( 560, 454 );
            this.Controls.Add( label1 );
            this.Controls.Add( label2 );
            this.Controls.Add( label3 );
            this.Controls.Add( this.nome );
            this.Controls.Add( this.localita );
            this.Controls.Add( this.data );
            this.Controls.Add( label4 );
            this.Controls.Add( this.scoppiGrid );
            this.Controls.Add( label5 );
            this.Controls.Add( this.geofoniGrid );
            this.Controls.Add( cancelButton );
            this.Controls.Add( okButton );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeometriaIntercette";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Geometria Intercette";
            this.Load += new System.EventHandler( this.GeometriaIntercette_Load );
            ((System.ComponentModel.ISupportInitialize)(this.scoppiGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geofoniGrid)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox nome;
        private System.Windows.Forms.TextBox localita;
        private System.Windows.Forms.DateTimePicker data;
        private System.Windows.Forms.DataGridView scoppiGrid;
        private System.Windows.Forms.DataGridView geofoniGrid;
    }
}
