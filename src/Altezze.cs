/*
 * Shows a read-only table of each shot's velocities, times and heights, taken from the MDI
 * parent's project. Load adds one row per shot and subscribes Aggiorna to each shot's OnChangedH
 * so the values refresh; FormClosed removes the same handlers from the same shots.
 */
using System;
using System.Windows.Forms;

namespace Sismica
{
    /// <summary>
    /// Spessori degli strati, una riga per tiro, ricalcolati quando cambiano le rotture.
    /// </summary>
    public partial class Altezze : Form
    {
        private PrjBase m_Prj;

        public Altezze()
        {
            InitializeComponent();
        }

        private void Altezze_Load( object sender, EventArgs e )
        {
            // The form must be an MDI child of Principale, or this line throws.
            m_Prj = ( (Principale)MdiParent ).m_Prj;
            Text = "Altezze - " + m_Prj.Nome;
            foreach ( Scoppio sc in m_Prj.m_scoppi )
            {
                tabella.Rows.Add();
                sc.OnChangedH += Aggiorna;
            }
            // The rows must already exist here, because Aggiorna indexes them by shot position.
            Aggiorna();
        }

        private void Altezze_FormClosed( object sender, FormClosedEventArgs e )
        {
            foreach ( Scoppio sc in m_Prj.m_scoppi )
                sc.OnChangedH -= Aggiorna;
        }

        /// <summary>
        /// Le righe seguono l'ordine dei tiri nel progetto.
        /// </summary>
        private void Aggiorna()
        {
            for ( int i = 0; i < m_Prj.m_scoppi.Count; i++ )
            {
                Scoppio sc = m_Prj.m_scoppi[i];
                tabella.Rows[i].SetValues( sc.Nome, sc.V( 0 ), sc.V( 1 ), sc.V( 2 ), sc.T( 1 ), sc.T( 2 ), sc.H( 0 ), sc.H( 1 ), sc.hTotal );
            }
        }
    }
}
