using System;
using System.Windows.Forms;
using System.Xml;

namespace Sismica
{
    /// <summary>
    /// Geometria di un progetto down-hole: un geofono per riga con profondità, offset dello
    /// scoppio e tempi TP e TS. Scrive il file che Prj_Foro legge.
    /// </summary>
    public partial class GeometriaForo : Form
    {
        /// <summary>
        /// Il file da modificare; vuoto per un progetto nuovo, che viene prima definito in
        /// NewPrjForo e poi salvato dove si sceglie.
        /// </summary>
        public string fileName;

        public GeometriaForo()
        {
            InitializeComponent();
        }

        private void GeometriaForo_Load( object sender, EventArgs e )
        {
            if ( string.IsNullOrEmpty( fileName ) )
            {
                NewPrjForo dlg = new NewPrjForo();
                dlg.Geofoni = 10;
                dlg.OffsetScoppio = 1;
                if ( dlg.ShowDialog( this ) == DialogResult.OK )
                    Riempi( dlg );
                else
                    DialogResult = DialogResult.Cancel;
                return;
            }
            XmlElement root = GeometriaIntercette.LeggiProgetto( fileName, nome, localita, data );
            if ( root == null )
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            foreach ( XmlElement g in root.SelectNodes( "Geofono" ) )
                GeometriaIntercette.LeggiRiga( g, geofoniGrid.Rows[geofoniGrid.Rows.Add()], 0 );
        }

        /// <summary>
        /// Una riga per geofono, dal primo in giù a passi di Distanza, con i tempi da inserire.
        /// </summary>
        private void Riempi( NewPrjForo dlg )
        {
            for ( int i = 0; i < dlg.Geofoni; i++ )
                geofoniGrid.Rows.Add( ( dlg.PrimoGeof + i * dlg.Distanza ).ToString(), dlg.OffsetScoppio.ToString() );
        }

        private void okButton_Click( object sender, EventArgs e )
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = GeometriaIntercette.ScriviProgetto( doc, "Foro", nome, localita, data );
            foreach ( DataGridViewRow r in geofoniGrid.Rows )
            {
                if ( !r.IsNewRow && !GeometriaIntercette.ScriviRiga( (XmlElement)root.AppendChild( doc.CreateElement( "Geofono" ) ), r, 0 ) )
                    return;
            }
            if ( GeometriaIntercette.Salva( doc, ref fileName ) )
                DialogResult = DialogResult.OK;
        }
    }
}
