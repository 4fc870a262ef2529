using System;
using System.Windows.Forms;
using System.Xml;

namespace Sismica
{
    /// <summary>
    /// Geometria di un progetto a intercette: tiri, geofoni e primi arrivi. Scrive il file che
    /// Prj_Intercette legge.
    /// </summary>
    public partial class GeometriaIntercette : Form
    {
        /// <summary>
        /// Il file da modificare; vuoto per un progetto nuovo, che viene salvato dove si sceglie.
        /// </summary>
        public string fileName;

        public GeometriaIntercette()
        {
            InitializeComponent();
        }

        private void GeometriaIntercette_Load( object sender, EventArgs e )
        {
            if ( string.IsNullOrEmpty( fileName ) )
                return;
            XmlElement root = LeggiProgetto( fileName, nome, localita, data );
            if ( root == null )
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            foreach ( XmlElement s in root.SelectNodes( "Scoppio" ) )
            {
                string id = s.GetAttribute( "ID" );
                LeggiRiga( s, scoppiGrid.Rows[scoppiGrid.Rows.Add( id, s.GetAttribute( "Nome" ) )], 2 );
                AggiungiColonna( id );
            }
            foreach ( XmlElement g in root.SelectNodes( "Geofono" ) )
                LeggiRiga( g, geofoniGrid.Rows[geofoniGrid.Rows.Add()], 0 );
        }

        /// <summary>
        /// Ogni tiro ha la sua colonna di tempi (ms) tra i geofoni, che si chiama come il suo ID.
        /// </summary>
        private void AggiungiColonna( string id )
        {
            geofoniGrid.Columns.Add( id, id + " (ms)" );
        }

        /// <summary>
        /// Un tiro nuovo prende il primo ID libero, S1, S2, ..., alla prima cella scritta.
        /// </summary>
        private void scoppiGrid_CellValueChanged( object sender, DataGridViewCellEventArgs e )
        {
            if ( e.RowIndex < 0 || scoppiGrid.Rows[e.RowIndex].IsNewRow || scoppiGrid.Rows[e.RowIndex].Cells["ID"].Value != null )
                return;
            int n = 1;
            while ( geofoniGrid.Columns.Contains( "S" + n ) )
                n++;
            AggiungiColonna( "S" + n );
            scoppiGrid.Rows[e.RowIndex].Cells["ID"].Value = "S" + n;
        }

        /// <summary>
        /// Toglie le colonne dei tiri che non ci sono più.
        /// </summary>
        private void scoppiGrid_RowsRemoved( object sender, DataGridViewRowsRemovedEventArgs e )
        {
            for ( int c = geofoniGrid.ColumnCount - 1; c >= 2; c-- )
            {
                bool trovato = false;
                foreach ( DataGridViewRow r in scoppiGrid.Rows )
                    trovato |= geofoniGrid.Columns[c].Name.Equals( r.Cells["ID"].Value );
                if ( !trovato )
                    geofoniGrid.Columns.RemoveAt( c );
            }
        }

        private void okButton_Click( object sender, EventArgs e )
        {
            // The dialog closes only once the file is written; a cell that is not a number keeps
            // it open.
            XmlDocument doc = new XmlDocument();
            XmlElement root = ScriviProgetto( doc, "Intercette", nome, localita, data );
            foreach ( DataGridViewRow r in scoppiGrid.Rows )
            {
                if ( r.IsNewRow )
                    continue;
                XmlElement s = (XmlElement)root.AppendChild( doc.CreateElement( "Scoppio" ) );
                s.SetAttribute( "ID", (string)r.Cells["ID"].Value );
                s.SetAttribute( "Nome", Convert.ToString( r.Cells["Nome"].Value ) );
                if ( !ScriviRiga( s, r, 2 ) )
                    return;
            }
            foreach ( DataGridViewRow r in geofoniGrid.Rows )
            {
                if ( !r.IsNewRow && !ScriviRiga( (XmlElement)root.AppendChild( doc.CreateElement( "Geofono" ) ), r, 0 ) )
                    return;
            }
            if ( Salva( doc, ref fileName ) )
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Legge il file e mette nome, località e data del progetto nei campi; restituisce la radice,
        /// o null, detto all'utente il perché, se il file non c'è più o non è XML.
        /// </summary>
        internal static XmlElement LeggiProgetto( string fileName, TextBox nome, TextBox localita, DateTimePicker data )
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.Load( fileName );
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message, "Sismica", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return null;
            }
            XmlElement progetto = (XmlElement)doc.DocumentElement.SelectSingleNode( "Progetto" );
            nome.Text = progetto.GetAttribute( "Nome" );
            localita.Text = progetto.GetAttribute( "Localita" );
            DateTime d;
            if ( DateTime.TryParse( progetto.GetAttribute( "Data" ), out d ) )
                data.Value = d;
            return doc.DocumentElement;
        }

        /// <summary>
        /// Mette nelle celle della riga, dalla colonna primo in poi, gli attributi numerici che si
        /// chiamano come le colonne.
        /// </summary>
        internal static void LeggiRiga( XmlElement e, DataGridViewRow r, int primo )
        {
            for ( int c = primo; c < r.Cells.Count; c++ )
                r.Cells[c].Value = XmlConvert.ToSingle( e.GetAttribute( r.DataGridView.Columns[c].Name ) ).ToString();
        }

        internal static XmlElement ScriviProgetto( XmlDocument doc, string radice, TextBox nome, TextBox localita, DateTimePicker data )
        {
            XmlElement root = (XmlElement)doc.AppendChild( doc.CreateElement( radice ) );
            XmlElement progetto = (XmlElement)root.AppendChild( doc.CreateElement( "Progetto" ) );
            progetto.SetAttribute( "Nome", nome.Text );
            progetto.SetAttribute( "Localita", localita.Text );
            progetto.SetAttribute( "Data", XmlConvert.ToString( data.Value, "yyyy-MM-dd" ) );
            return root;
        }

        /// <summary>
        /// Scrive le celle della riga, dalla colonna primo in poi, come attributi numerici che si
        /// chiamano come le colonne. Una cella che non è un numero viene selezionata e dà false.
        /// </summary>
        internal static bool ScriviRiga( XmlElement e, DataGridViewRow r, int primo )
        {
            for ( int c = primo; c < r.Cells.Count; c++ )
            {
                float v;
                if ( !float.TryParse( Convert.ToString( r.Cells[c].Value ), out v ) )
                {
                    r.DataGridView.CurrentCell = r.Cells[c];
                    r.DataGridView.Focus();
                    return false;
                }
                e.SetAttribute( r.DataGridView.Columns[c].Name, XmlConvert.ToString( v ) );
            }
            return true;
        }

        /// <summary>
        /// Salva in fileName o, se è vuoto, nel file scelto, che diventa fileName.
        /// </summary>
        internal static bool Salva( XmlDocument doc, ref string fileName )
        {
            if ( string.IsNullOrEmpty( fileName ) )
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
                dlg.RestoreDirectory = true;
                if ( dlg.ShowDialog() != DialogResult.OK )
                    return false;
                fileName = dlg.FileName;
            }
            doc.Save( fileName );
            return true;
        }
    }
}
