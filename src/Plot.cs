using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Sismica
{
    /// <summary>
    /// Dromocrone del progetto: le curve dei tiri, le rette interpolanti e la scelta dei punti di
    /// rottura da cui vengono velocità e tempi di intercetta.
    /// </summary>
    public partial class Plot : Form
    {
        private static readonly Color[] colori = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Magenta, Color.Teal, Color.Brown, Color.Purple };
        private static readonly StringFormat centrato = new StringFormat { Alignment = StringAlignment.Center };
        private static readonly StringFormat aDestra = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
        // Spazio in pixel attorno agli assi, per le etichette.
        private const int margine = 50;
        // Distanza massima in pixel tra il clic e il punto che sceglie.
        private const int raggio = 8;

        protected PrjBase m_Prj;
        protected string m_asseX = "Distanza (m)";

        public Plot()
        {
            InitializeComponent();
        }

        private void Plot_Load( object sender, EventArgs e )
        {
            m_Prj = ( (Principale)MdiParent ).m_Prj;
            Text = string.Format( "{0} - {1} - {2:d} ({3})", m_Prj.Nome, m_Prj.Localita, m_Prj.Data, m_Prj.Metodo );
            foreach ( Scoppio sc in m_Prj.m_scoppi )
                scoppioCombo.Items.Add( NomeCurva( sc ) );
            scoppioCombo.SelectedIndex = 0;
            m_Prj.OnChanged += Progetto_OnChanged;
        }

        private void Plot_FormClosed( object sender, FormClosedEventArgs e )
        {
            m_Prj.OnChanged -= Progetto_OnChanged;
        }

        private void Progetto_OnChanged()
        {
            MostraSegmenti();
            grafico.Invalidate();
        }

        private void scoppioCombo_SelectedIndexChanged( object sender, EventArgs e )
        {
            Progetto_OnChanged();
        }

        private void grafico_Resize( object sender, EventArgs e )
        {
            grafico.Invalidate();
        }

        private Scoppio Scelto
        {
            get { return m_Prj.m_scoppi[scoppioCombo.SelectedIndex]; }
        }

        /// <summary>
        /// Dove comincia l'asse X.
        /// </summary>
        protected virtual float MinX
        {
            get { return m_Prj.MinX; }
        }

        protected virtual string NomeCurva( Scoppio sc )
        {
            return sc.Nome;
        }

        protected virtual string Segmento( Scoppio sc, int i )
        {
            return string.Format( "V{0} = {1} m/s  T{0} = {2} ms", i, sc.V( i ), sc.T( i ) );
        }

        private void MostraSegmenti()
        {
            Scoppio sc = Scelto;
            string[] segmenti = new string[sc.m_Rette.Length];
            for ( int i = 0; i < segmenti.Length; i++ )
                segmenti[i] = Segmento( sc, i );
            velocitaLabel.Text = string.Join( "    ", segmenti );
        }

        private RectangleF Area
        {
            get { return RectangleF.FromLTRB( margine, margine / 2, grafico.ClientSize.Width - margine / 2, grafico.ClientSize.Height - margine ); }
        }

        /// <summary>
        /// Da un punto del progetto (m, s) al pixel del grafico; il tempo cresce verso l'alto.
        /// </summary>
        internal PointF Pixel( PointF p )
        {
            RectangleF a = Area;
            return new PointF(
                a.Left + ( p.X - MinX ) / ( m_Prj.MaxX - MinX ) * a.Width,
                a.Bottom - ( p.Y - m_Prj.MinY ) / ( m_Prj.MaxY - m_Prj.MinY ) * a.Height );
        }

        /// <summary>
        /// Passo delle tacche: 1, 2 o 5 per una potenza di dieci, da 5 a 12 tacche sull'asse.
        /// </summary>
        private static float Passo( float ampiezza )
        {
            float passo = (float)Math.Pow( 10, Math.Floor( Math.Log10( ampiezza / 5 ) ) );
            if ( ampiezza / passo > 25 )
                passo *= 5;
            else if ( ampiezza / passo > 10 )
                passo *= 2;
            return passo;
        }

        /// <summary>
        /// X dove la retta i comincia: dove incontra la retta prima, o il suo punto di rottura
        /// agli estremi della curva e tra rette parallele.
        /// </summary>
        private static float Bordo( Scoppio sc, int i )
        {
            Retta[] r = sc.m_Rette;
            if ( i == 0 || i == r.Length || Retta.Parallel( r[i - 1], r[i] ) )
                return sc.m_fullPoints[sc.gruppi[i]].X;
            return Retta.Intersection( r[i - 1], r[i] ).X;
        }

        private void grafico_Paint( object sender, PaintEventArgs e )
        {
            Graphics g = e.Graphics;
            RectangleF a = Area;
            // Nothing is drawn on a window or a domain with no width or height.
            if ( m_Prj == null || a.Width <= 0 || a.Height <= 0 || !( m_Prj.MaxX > MinX && m_Prj.MaxY > m_Prj.MinY ) )
                return;
            g.DrawRectangle( Pens.Black, a.X, a.Y, a.Width, a.Height );
            float passo = Passo( m_Prj.MaxX - MinX );
            for ( int k = (int)Math.Ceiling( MinX / passo ); k * passo <= m_Prj.MaxX; k++ )
            {
                PointF p = Pixel( new PointF( k * passo, m_Prj.MinY ) );
                g.DrawLine( Pens.Black, p.X, p.Y, p.X, p.Y + 4 );
                g.DrawString( ( k * passo ).ToString(), Font, Brushes.Black, p.X, p.Y + 5, centrato );
            }
            // I tempi sono in secondi, l'asse in millisecondi.
            passo = Passo( ( m_Prj.MaxY - m_Prj.MinY ) * 1000 );
            for ( int k = (int)Math.Ceiling( m_Prj.MinY * 1000 / passo ); k * passo <= m_Prj.MaxY * 1000; k++ )
            {
                PointF p = Pixel( new PointF( MinX, k * passo / 1000 ) );
                g.DrawLine( Pens.Black, p.X - 4, p.Y, p.X, p.Y );
                g.DrawString( ( k * passo ).ToString(), Font, Brushes.Black, p.X - 5, p.Y, aDestra );
            }
            g.DrawString( m_asseX, Font, Brushes.Black, a.Left + a.Width / 2, a.Bottom + 22, centrato );
            g.DrawString( "Tempo (ms)", Font, Brushes.Black, 2, 2 );

            foreach ( PointF geo in m_Prj.m_geofoni )
            {
                PointF p = Pixel( new PointF( geo.X, m_Prj.MinY ) );
                g.FillPolygon( Brushes.DarkGreen, new PointF[] { p, new PointF( p.X - 4, p.Y - 8 ), new PointF( p.X + 4, p.Y - 8 ) } );
            }

            // Sopra e a destra del grafico resta spazio per i nomi delle curve.
            g.SetClip( RectangleF.FromLTRB( a.Left, 0, grafico.ClientSize.Width, a.Bottom ) );
            g.SmoothingMode = SmoothingMode.AntiAlias;
            for ( int s = 0; s < m_Prj.m_scoppi.Count; s++ )
            {
                Scoppio sc = m_Prj.m_scoppi[s];
                Color colore = colori[s % colori.Length];
                using ( Pen curva = new Pen( colore ) )
                using ( Pen retta = new Pen( colore, 2 ) )
                using ( Brush pieno = new SolidBrush( colore ) )
                {
                    retta.DashStyle = DashStyle.Dash;
                    PointF[] pts = sc.m_fullPoints.ConvertAll( Pixel ).ToArray();
                    g.DrawLines( curva, pts );
                    foreach ( PointF p in pts )
                        g.FillEllipse( pieno, p.X - 2, p.Y - 2, 4, 4 );
                    // La curva si chiama all'estremo lontano dal tiro.
                    PointF fine = pts[sc.Type == 0 ? pts.Length - 1 : 0];
                    g.DrawString( NomeCurva( sc ), Font, pieno, fine.X, fine.Y - 16, centrato );

                    PointF tiro = Pixel( new PointF( sc.Location.X, 0 ) );
                    g.FillEllipse( pieno, tiro.X - 5, tiro.Y - 5, 10, 10 );

                    for ( int i = 0; i < sc.m_Rette.Length; i++ )
                    {
                        float x0 = Bordo( sc, i );
                        float x1 = Bordo( sc, i + 1 );
                        g.DrawLine( retta, Pixel( new PointF( x0, sc.m_Rette[i][x0] ) ), Pixel( new PointF( x1, sc.m_Rette[i][x1] ) ) );
                    }
                    if ( sc == Scelto )
                    {
                        foreach ( int k in sc.gruppi )
                            g.DrawRectangle( curva, pts[k].X - 5, pts[k].Y - 5, 10, 10 );
                    }
                }
            }
        }

        private void grafico_MouseClick( object sender, MouseEventArgs e )
        {
            Clic( e.Location );
        }

        /// <summary>
        /// Il punto della curva scelta sotto il clic entra tra le rotture, o ne esce se c'era già;
        /// il primo e l'ultimo punto restano sempre.
        /// </summary>
        internal void Clic( Point punto )
        {
            Scoppio sc = Scelto;
            for ( int k = 1; k < sc.m_fullPoints.Count - 1; k++ )
            {
                PointF p = Pixel( sc.m_fullPoints[k] );
                if ( Math.Abs( p.X - punto.X ) <= raggio && Math.Abs( p.Y - punto.Y ) <= raggio )
                {
                    List<int> gruppi = new List<int>( sc.gruppi );
                    if ( !gruppi.Remove( k ) )
                        gruppi.Add( k );
                    sc.gruppi = gruppi;
                    m_Prj.FireChanged();
                    return;
                }
            }
        }
    }
}
