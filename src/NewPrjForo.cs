/*
 * Shows a modal dialog that collects a geophone count, a first geophone position, a spacing and a
 * shot offset. Callers set OffsetScoppio and Geofoni before showing it, and Load copies them into
 * the text boxes. Each box's Validating handler rejects out-of-range text and shows an error icon.
 * The OK click parses the count and offset back into the fields. PrimoGeof and Distanza read their
 * boxes directly.
 */
using System;
using System.Windows.Forms;

namespace Sismica
{
    public partial class NewPrjForo : Form
    {
        /// <summary>
        /// Holds the caller's shot offset until OK, then the value parsed from the offset box, or 0
        /// if parsing fails.
        /// </summary>
        private float m_offset;
        private int m_geofoni;

        public NewPrjForo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the fields into the boxes only when the form first loads, so values set after
        /// that never appear in the boxes.
        /// </summary>
        private void NewPrjForo_Load( object sender, EventArgs e )
        {
            numGeofoni.Text = m_geofoni.ToString();
            offset.Text = m_offset.ToString();
        }

        public float PrimoGeof
        {
            get
            {
                float primo;
                // Parses the box text on every read, so unparsable text gives 5, the same as the
                // box's initial text; the range check happens only in PosizionePrimoValidating.
                if ( !float.TryParse( primoGeo.Text, out primo ) )
                {
                    return 5f;
                }
                return primo;
            }
        }

        public float Distanza
        {
            get
            {
                float dist;
                // Falls back to 5 like PrimoGeof; it does not recheck the 1 to 100 range here.
                if ( !float.TryParse( distanza.Text, out dist ) )
                {
                    return 5f;
                }
                return dist;
            }
        }

        public float OffsetScoppio
        {
            get { return m_offset; }
            set { m_offset = value; }
        }

        public int Geofoni
        {
            get { return m_geofoni; }
            set { m_geofoni = value; }
        }

        /// <summary>
        /// Setting DialogResult to None cancels the button's OK result and keeps the dialog open.
        /// The count is checked first, so with count "abc" the method returns before the offset is
        /// parsed, and Geofoni reads 0.
        /// </summary>
        private void okButton_Click( object sender, EventArgs e )
        {
            if ( !int.TryParse( numGeofoni.Text, out m_geofoni ) )
            {
                DialogResult = DialogResult.None;
                m_geofoni = 0;
                numGeofoni.Focus();
                numGeofoni.SelectAll();
                return;
            }

            if ( !float.TryParse( offset.Text, out m_offset ) )
            {
                DialogResult = DialogResult.None;
                m_offset = 0.0f;
                offset.Focus();
                offset.SelectAll();
            }
        }

        private void RealNumericValidating( object sender, System.ComponentModel.CancelEventArgs e )
        {
            string str = ( sender as TextBox ).Text;
            if ( !IsRealNumber( str ) )
            {
                e.Cancel = true;
                errorProvider.SetError( sender as TextBox, "Inserisci un numero!" );
                return;
            }

            e.Cancel = false;
            errorProvider.SetError( sender as TextBox, "" );
        }

        /// <summary>
        /// Accepts only whole numbers from 1 to 30 inclusive, so "30" passes and "31" or "2.5"
        /// fails. Setting e.Cancel keeps focus in the box, and an empty error string removes the
        /// icon.
        /// </summary>
        private void numGeofoni_Validating( object sender, System.ComponentModel.CancelEventArgs e )
        {
            string str = ( sender as TextBox ).Text;
            int n;
            if ( !int.TryParse( str, out n ) || n < 1 || n > 30 )
            {
                e.Cancel = true;
                errorProvider.SetError( sender as TextBox, "Inserisci un numero intero compreso tra 1 e 30" );
                return;
            }

            e.Cancel = false;
            errorProvider.SetError( sender as TextBox, "" );
        }

        private void IntNumericValidating( object sender, System.ComponentModel.CancelEventArgs e )
        {
            string str = ( sender as TextBox ).Text;
            if ( !IsIntNumber( str ) )
            {
                e.Cancel = true;
                errorProvider.SetError( sender as TextBox, "Inserisci un numero intero!" );
                return;
            }

            e.Cancel = false;
            errorProvider.SetError( sender as TextBox, "" );
        }

        private bool IsIntNumber( string str )
        {
            int n;
            return int.TryParse( str, out n );
        }

        private bool IsRealNumber( string str )
        {
            double d;
            return double.TryParse( str, out d );
        }

        /// <summary>
        /// Uses the same pattern with an inclusive float range, so "-30000" passes and "-30001"
        /// fails.
        /// </summary>
        private void PosizionePrimoValidating( object sender, System.ComponentModel.CancelEventArgs e )
        {
            string str = ( sender as TextBox ).Text;
            float n;
            if ( !float.TryParse( str, out n ) || n < -30000f || n > 30000f )
            {
                e.Cancel = true;
                errorProvider.SetError( sender as TextBox, "Inserisci un valore compreso tra -30000 e 30000" );
                return;
            }

            e.Cancel = false;
            errorProvider.SetError( sender as TextBox, "" );
        }

        /// <summary>
        /// Enforces an inclusive range of 1 to 100, so "0.5" is rejected and "1" is accepted.
        /// </summary>
        private void InterdistanzaValidating( object sender, System.ComponentModel.CancelEventArgs e )
        {
            string str = ( sender as TextBox ).Text;
            float n;
            if ( !float.TryParse( str, out n ) || n < 1f || n > 100f )
            {
                e.Cancel = true;
                errorProvider.SetError( sender as TextBox, "Inserisci un valore compreso tra 1 e 100" );
                return;
            }

            e.Cancel = false;
            errorProvider.SetError( sender as TextBox, "" );
        }

        /// <summary>
        /// Enforces an inclusive range of -100 to 100 for the shot offset, so a negative offset
        /// such as "-20" is allowed.
        /// </summary>
        private void offsetScoppio_Validating( object sender, System.ComponentModel.CancelEventArgs e )
        {
            string str = ( sender as TextBox ).Text;
            float n;
            if ( !float.TryParse( str, out n ) || n < -100f || n > 100f )
            {
                e.Cancel = true;
                errorProvider.SetError( sender as TextBox, "Inserisci un valore compreso tra -100 e 100" );
                return;
            }

            e.Cancel = false;
            errorProvider.SetError( sender as TextBox, "" );
        }
    }
}
