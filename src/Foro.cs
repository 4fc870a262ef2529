namespace Sismica
{
    /// <summary>
    /// Plot del down-hole: le curve TP e TS sulla profondità, con Vp e Vs per segmento.
    /// </summary>
    public class Foro : Plot
    {
        public Foro()
        {
            m_asseX = "Profondità (m)";
        }

        /// <summary>
        /// L'asse delle profondità parte dalla superficie, dove sta il tiro.
        /// </summary>
        protected override float MinX
        {
            get { return 0; }
        }

        protected override string NomeCurva( Scoppio sc )
        {
            return sc.ID;
        }

        protected override string Segmento( Scoppio sc, int i )
        {
            return string.Format( "{0}{1} = {2} m/s", sc.ID == "TP" ? "Vp" : "Vs", i, sc.V( i ) );
        }
    }
}
