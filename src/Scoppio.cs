/*
 * Models one shot point and its travel-time curve, fits straight lines to chosen stretches of that
 * curve and derives velocities and layer thicknesses from them. SetPoints builds m_fullPoints from
 * the sorted points plus the shot at time 0, then assigns gruppi, whose setter orders the break
 * indices and calls foundBestFit. foundBestFit fills m_Rette with one regression line per pair of
 * consecutive breaks, which V, T, H and hTotal then read, and it raises OnChangedH.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Sismica
{
    /// <summary>
    /// Gestisce i dati del punto di scoppio
    /// </summary>
    public class Scoppio : IComparable<Scoppio>
    {
        public readonly string Nome;
        public readonly string ID;
        /// <summary>
        /// Sorted (X, time in seconds) points as passed to SetPoints; the array reference is kept,
        /// not copied.
        /// </summary>
        public PointF[] m_Dromocrona = null;
        public Retta[] m_Rette = null;
        private List<int> m_gruppi;

        public List<PointF> m_fullPoints;

        /// <summary>
        /// 0 means the shot is at or left of the first point, 1 at or right of the last, and 2
        /// between them.
        /// </summary>
        private int m_type;
        public int Type { get { return m_type; } }

        private PointF m_location;
        public PointF Location
        {
            get { return m_location; }
        }

        private float[] m_h = new float[2];
        private float m_hTotal;

        public Scoppio(string id, string name, PointF location)
        {
            ID = id;
            Nome = name;
            m_location = location;
        }
        public Scoppio(string id, string name, PointF location, PointF[] points)
            : this(id, name, location)
        { this.SetPoints(points); }

        public void SetPoints(PointF[] points)
        {
            m_Dromocrona = points;
            PointF f = new PointF(Location.X, 0);
            if (Location.X <= m_Dromocrona[0].X)
            {
                m_type = 0;
                // scoppio superficiale o doppio dopo il primo asse
                m_fullPoints = new List<PointF>(m_Dromocrona);

                m_fullPoints.Insert(0, f);
            }
            else if (Location.X >= m_Dromocrona.Last().X)
            {
                m_type = 1;
                // scoppio superficiale o doppio prima del'ultimo asse
                m_fullPoints = new List<PointF>(m_Dromocrona);
                m_fullPoints.Add(f);
            }
            else
            {
                m_type = 2;
                // scoppio interno (ci sono assi sopra e sotto)
                m_fullPoints = new List<PointF>();
                // Only points left of the shot are kept, and the loop relies on X order: points at
                // 10, 20 and 30 with a shot at 25 give [10, 20, 25].
                for (int i = 0; i < m_Dromocrona.Length && m_Dromocrona[i].X < Location.X; i++)
                    m_fullPoints.Add(m_Dromocrona[i]);
                m_fullPoints.Add(f);
            }
            // The initial breaks cover the whole list as one line; assigning through the property
            // sorts them and runs the fit.
            gruppi = new List<int>(new int[] { 0, m_fullPoints.Count - 1 });
        }
        public List<int> gruppi
        {
            get { return m_gruppi; }
            set
            {
                // Ascending for type 0 and descending otherwise, so pairs start from the shot's
                // end of m_fullPoints: a shot at 40 after points 10 to 30 sits at index 3 and
                // gives [3, 0]. The caller's list is sorted in place and kept.
                if (Type == 0)
                    value.Sort();
                else
                    value.Sort((a, b) => b - a);
                m_gruppi = value;
                foundBestFit();
            }
        }

        private float _V(int i)
        {
            if (m_Rette == null || m_Rette.Length == 0)
                return float.NaN;
            // An index past the last line falls back to the last line, so a single fitted line
            // gives V(1) = V(0).
            if (i >= m_Rette.Length)
                return _V(m_Rette.Length - 1);
            return Math.Abs(1 / m_Rette[i].Slope);
        }
        public float V(int i)
        {
            return (float)Math.Round(_V(i), 2);
        }

        private float _T(int i)
        {
            if (m_Rette == null || m_Rette.Length == 0)
                return float.NaN;
            if (i >= m_Rette.Length)
                return _T(m_Rette.Length - 1);
            // The value of line i at the shot's X, reported by T in milliseconds.
            return m_Rette[i][Location.X];
        }
        public float T(int i)
        {
            return (float)Math.Round(_T(i) * 1000.0f, 2);
        }

        public float H(int i)
        {
            if (i >= m_h.Length)
                return float.NaN;
            return m_h[i];
        }

        public float hTotal
        {
            get { return m_hTotal; }
        }

        private event OnChanged_EventHandler m_onChangedH;
        public event OnChanged_EventHandler OnChangedH
        {
            add { m_onChangedH += value; }
            remove { m_onChangedH -= value; }
        }

        private void foundBestFit()
        {
            List<Retta> rette = new List<Retta>();

            Retta r = null;

            for (int k = 1; k < m_gruppi.Count; k++)
            {
                // Each pair takes the inclusive index range between its breaks, in either order,
                // so neighbouring lines share their break point: breaks [0, 2, 5] fit indices 0–2
                // and 2–5.
                if (m_gruppi[k - 1] < m_gruppi[k])
                {
                    r = Retta.RegressionLine(
                        new ArraySegment<PointF>(m_fullPoints.ToArray(), m_gruppi[k - 1], m_gruppi[k] - m_gruppi[k - 1]+1));
                }
                else
                {
                    r = Retta.RegressionLine(
                        new ArraySegment<PointF>(m_fullPoints.ToArray(), m_gruppi[k], m_gruppi[k - 1] - m_gruppi[k]+1));
                }
                if (r != null)
                    rette.Add(r);
            }
            if (rette.Count > 0)
            {
                m_Rette = new Retta[rette.Count];
                for (int k = 0; k < rette.Count; k++)
                {
                    m_Rette[k] = rette[k];
                }

                // When fewer lines exist, indices 1 and 2 clamp to the last line, so these reads
                // stay in range.
                float Vs = _V(0);
                float V1 = _V(1);
                float t1 = _T(1);
                float t2 = _T(2);

                double a = Math.Asin(Vs / V1);
                double Vs2 = Vs * Vs;
                double V12 = V1 * V1;

                if (m_Rette.Length < 2)
                {
                    // With one line the first thickness is reported as infinite and the total
                    // stays 0.
                    m_h[0] = float.PositiveInfinity;
                    m_h[1] = 0;
                    m_hTotal = 0;
                }
                else
                {
                    // h0 = t1 / (2 sqrt(1/Vs² − 1/V1²)), with t1 the value T(1) in seconds.
                    m_h[0] = (float)(t1 / (2 * Math.Sqrt(1.0 / Vs2 - 1.0 / V12)));
                    m_hTotal = m_h[0];
                    if (m_Rette.Length < 3)
                        m_h[1] = float.PositiveInfinity;
                    else
                    {
                        // With Vs = 500, V1 = 2000 and t2 = 0.05 s, a = asin 0.25 and cos a ≈
                        // 0.968, so 0.05·2000/1.936 ≈ 51.6, from which h0 is subtracted.
                        m_h[1] = (float)(t2 * V1 / (2 * Math.Cos(a))) - m_h[0];
                        m_hTotal += m_h[1];
                    }
                }
                // Raised only when at least one line was fitted.
                if (m_onChangedH != null)
                    m_onChangedH();
            }
        }

        /// <summary>
        /// standard comparison on X
        /// </summary>
        public int CompareTo(Scoppio other)
        {
            return Location.X.CompareTo(other.Location.X);
        }

        /// <summary>
        /// utility comparison
        /// </summary>
        public static int Compare_onX(Scoppio a, Scoppio b)
        {
            return a.CompareTo(b);
        }

        /// <summary>
        /// Comparison used to sort geophone and curve points by X.
        /// </summary>
        public static int ComparePoint_onX(PointF a, PointF b)
        {
            return a.X.CompareTo(b.X);
        }

    }

}
