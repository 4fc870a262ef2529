/*
 * Holds a seismic survey project and builds it from XML for two layouts, each producing sorted
 * geophone positions and shot points with their travel-time curves. PrjBase keeps the shared name,
 * place, date, file path and a domain rectangle, which both XML constructors widen through the
 * MinX, MaxX and MaxY setters as they read shots, geophones and times. Each constructor first
 * collects per-shot point lists keyed by shot ID, then sorts geophones, each shot's points and the
 * shots by X, and only then calls SetPoints, which expects its points in X order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace Sismica
{
    public delegate void OnChanged_EventHandler();

    public abstract class PrjBase
    {
        protected string m_sNome;
        protected string m_sLocalita;
        protected DateTime m_Data;
        /// <summary>
        /// il percorso completo.
        /// </summary>
        public string m_fileName = null;
        /// <summary>
        /// la lista ordinata delle stazioni.
        /// </summary>
        public List<PointF> m_geofoni = null;
        /// <summary>
        /// l'elenco dei tiri. Array ordinato in base alla distanza dalla prima stazione.
        /// </summary>
        public List<Scoppio> m_scoppi = null;

        /// <summary>
        /// Starts as sentinels: the left edge at float.MaxValue and the right and bottom edges at
        /// or below float.MinValue, so the first X or time read replaces them; the top stays at 0,
        /// which MinY reports.
        /// </summary>
        public RectangleF m_domain = RectangleF.FromLTRB(
            float.MaxValue,
            0,
            float.MinValue,
            float.MinValue);

        public PrjBase() { }

        public PrjBase(string file, string nome, string localita, DateTime data)
        {
            m_fileName = file;
            m_sNome = nome;
            m_sLocalita = localita;
            m_Data = data;
        }
        public float MinX
        {
            get { return m_domain.Left; }
            // The right edge stays where it is: Width grows by as much as X moves left.
            set { m_domain.Width += m_domain.X - value; m_domain.X = value; }
        }
        public float MinY
        {
            get { return 0; }
        }
        public float MaxX
        {
            get { return m_domain.Right; }
            // Keeps the left edge and moves the right edge to value by resetting Width.
            set { m_domain.Width = value - m_domain.X; }
        }
        public float MaxY
        {
            get { return m_domain.Bottom; }
            // Height is measured from Y, which stays 0, so MaxY equals the largest time set.
            set { m_domain.Height = value - m_domain.Y; }
        }

        public string Nome { get { return m_sNome; } }
        public string Localita { get { return m_sLocalita; } }
        public DateTime Data { get { return m_Data; } }

        public abstract string Metodo { get; }

        private event OnChanged_EventHandler m_onChanged;
        public event OnChanged_EventHandler OnChanged
        {
            add { m_onChanged += value; }
            remove { m_onChanged -= value; }
        }
        public void FireChanged()
        {
            // The delegate is null when no handler is subscribed, so the check keeps a call with
            // no listeners from throwing.
            if (m_onChanged != null) m_onChanged();
        }
    }

    /// <summary>
    /// Classe generica di un progetto con metodo Intercette.
    /// </summary>
    public class Prj_Intercette : PrjBase
    {
        /// <summary>
        /// progetto caricato in precedenza!
        /// </summary>
        public Prj_Intercette(string file, string nome, string localita, DateTime data)
            : base(file, nome, localita, data)
        { }

        /// <summary>
        /// apre un progetto da file
        /// </summary>
        public Prj_Intercette(XmlElement xmlPrj)
        {
            // Only an element named Intercette is accepted; anything else, or null, fails before
            // any field is set.
            if (xmlPrj == null || xmlPrj.Name != "Intercette")
                throw new ArgumentException();

            // Missing attributes come back from GetAttribute as empty strings and get the defaults
            // below; a missing Progetto child leaves xBase null, and the next line throws.
            XmlElement xBase = xmlPrj.SelectSingleNode("Progetto") as XmlElement;
            m_sNome = xBase.GetAttribute("Nome");
            if (string.IsNullOrEmpty(m_sNome))
                m_sNome = "Untitled";
            m_sLocalita = xBase.GetAttribute("Localita");
            if (string.IsNullOrEmpty(m_sLocalita))
                m_sLocalita = "unknown";
            string sData = xBase.GetAttribute("Data");
            // Defaults to the current time, but a present and unparsable Data attribute makes
            // DateTime.Parse throw, unlike the Foro constructor, which falls back.
            m_Data = DateTime.Now;
            if (!string.IsNullOrEmpty(sData))
                m_Data = DateTime.Parse(sData);

            // Both maps are keyed by shot ID: ids holds the Scoppio, and points collects its
            // (geophone X, time in seconds) pairs until all geophones are read. A repeated ID
            // replaces the earlier shot.
            Dictionary<string, Scoppio> ids = new Dictionary<string, Scoppio>();
            Dictionary<string, List<PointF>> points = new Dictionary<string, List<PointF>>();

            //Scoppi
            XmlNodeList xmlScoppi = xmlPrj.SelectNodes("Scoppio");
            foreach (XmlNode n in xmlScoppi)
            {
                // XmlConvert reads numbers in the invariant XML format whatever the current
                // culture; a missing X, Y, Nome or ID attribute throws.
                PointF pLocation = new PointF(
                    XmlConvert.ToSingle(n.Attributes["X"].Value),
                    XmlConvert.ToSingle(n.Attributes["Y"].Value)
                );
                string sNome = n.Attributes["Nome"].Value;
                string sID = n.Attributes["ID"].Value;

                Scoppio sc = new Scoppio(sID, sNome, pLocation);
                ids[sID] = sc;
                points[sID] = new List<PointF>();

                // The (int) casts truncate toward zero before widening the X range, e.g. a shot at
                // 12.7 sets MaxX to 12 and one at −3.6 sets MinX to −3.
                if (sc.Location.X > MaxX)
                    MaxX = (int)sc.Location.X;
                if (sc.Location.X < MinX)
                    MinX = (int)sc.Location.X;
            }
            //Geofoni
            m_geofoni = new List<PointF>();
            XmlNodeList xmlGeofoni = xmlPrj.SelectNodes("Geofono");
            foreach (XmlNode n in xmlGeofoni)
            {
                PointF p = new PointF(
                    XmlConvert.ToSingle(n.Attributes["X"].Value),
                    XmlConvert.ToSingle(n.Attributes["Y"].Value)
                    );
                // Every geophone needs one attribute named after each shot ID, holding that shot's
                // arrival time in milliseconds; dividing by 1000 stores seconds, e.g. 45 becomes
                // 0.045.
                foreach (string id in ids.Keys)
                {
                    float s = XmlConvert.ToSingle(n.Attributes[id].Value) / 1000.0f;
                    points[id].Add(new PointF(p.X, s));
                    if (s > MaxY) MaxY = s;
                }

                m_geofoni.Add(p);
                if (p.X > MaxX)
                    MaxX = (int)p.X;
                if (p.X < MinX)
                    MinX = (int)p.X;
            }
            // Sorting waits until every node is read, so XML order does not matter and SetPoints
            // receives each shot's points in rising X.
            m_geofoni.Sort(Scoppio.ComparePoint_onX);
            m_scoppi = new List<Scoppio>();
            foreach (string id in ids.Keys)
            {
                m_scoppi.Add(ids[id]);
                points[id].Sort(Scoppio.ComparePoint_onX);

                ids[id].SetPoints(points[id].ToArray());
            }
            m_scoppi.Sort(Scoppio.Compare_onX);
        }

        public override string Metodo
        {
            get { return "intercette"; }
        }
    }

    /// <summary>
    /// Classe generica di un progetto con metodo Foro.
    /// </summary>
    public class Prj_Foro : PrjBase
    {
        /// <summary>
        /// The two fixed shots of this layout; they are also placed in m_scoppi.
        /// </summary>
        private Scoppio tp;
        private Scoppio ts;

        public Scoppio TS { get { return ts; } }
        public Scoppio TP { get { return tp; } }

        /// <summary>
        /// progetto caricato in precedenza!
        /// </summary>
        public Prj_Foro(string file, string nome, string localita, DateTime data)
            : base(file, nome, localita, data)
        { }

        /// <summary>
        /// apre un progetto da file
        /// </summary>
        public Prj_Foro(XmlElement xmlPrj)
        {
            if (xmlPrj == null || xmlPrj.Name != "Foro")
                throw new ArgumentException();

            XmlElement xBase = xmlPrj.SelectSingleNode("Progetto") as XmlElement;
            m_sNome = xBase.GetAttribute("Nome");
            if (string.IsNullOrEmpty(m_sNome))
                m_sNome = "Untitled";
            m_sLocalita = xBase.GetAttribute("Localita");
            if (string.IsNullOrEmpty(m_sLocalita))
                m_sLocalita = "unknown";
            string sData = xBase.GetAttribute("Data");
            if (string.IsNullOrEmpty(sData)) m_Data = DateTime.Now;
            else
            {
                // A malformed date falls back to the current time instead of throwing.
                if (!DateTime.TryParse(sData, out m_Data))
                    m_Data = DateTime.Now;
            }
            Dictionary<string, Scoppio> ids = new Dictionary<string, Scoppio>();
            Dictionary<string, List<PointF>> points = new Dictionary<string, List<PointF>>();
            // Both shots sit at X = 0, and their IDs TP and TS are the attribute names read from
            // every geophone.
            tp = new Scoppio("TP", "TPc", new PointF(0, 0));
            ts = new Scoppio("TS", "TSc", new PointF(0, 0));

            ids[tp.ID] = tp;
            points[tp.ID] = new List<PointF>();
            ids[ts.ID] = ts;
            points[ts.ID] = new List<PointF>();

            m_geofoni = new List<PointF>();
            XmlNodeList xmlGeofoni = xmlPrj.SelectNodes("Geofono");
            foreach (XmlNode n in xmlGeofoni)
            {
                // The geophone's abscissa is read from its Y attribute and its second coordinate
                // is 0; Offset_Scoppio is required on each geophone.
                PointF p = new PointF(
                    XmlConvert.ToSingle(n.Attributes["Y"].Value), 0
                    );
                float off = XmlConvert.ToSingle(n.Attributes["Offset_Scoppio"].Value);

                foreach (string id in ids.Keys)
                {
                    float s = XmlConvert.ToSingle(n.Attributes[id].Value) / 1000.0f;
                    // For x > 0, cos(atan2(off, x)) equals x/√(off²+x²), so the time is scaled by
                    // the ratio of the geophone coordinate to its straight distance from the
                    // offset shot: with off = 3, x = 4 and 50 ms, the result is 0.05 × 0.8 = 0.04
                    // s. At x = 0 with a nonzero offset the factor is about 0.
                    s *= (float)Math.Cos(Math.Atan2(off, p.X));
                    points[id].Add(new PointF(p.X, s));

                    if (s > MaxY) MaxY = s;
                }

                m_geofoni.Add(p);
                if (p.X > MaxX)
                    MaxX = (int)p.X;
                if (p.X < MinX)
                    MinX = (int)p.X;
            }
            m_geofoni.Sort(Scoppio.ComparePoint_onX);
            m_scoppi = new List<Scoppio>();
            foreach (string id in ids.Keys)
            {
                m_scoppi.Add(ids[id]);
                points[id].Sort(Scoppio.ComparePoint_onX);

                ids[id].SetPoints(points[id].ToArray());
            }
            m_scoppi.Sort(Scoppio.Compare_onX);
        }

        public override string Metodo
        {
            get { return "Foro"; }
        }
    }
}
