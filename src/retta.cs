/*
 * Represents a straight line y = slope·x + intercept, built from coefficients, from two points or
 * by a least-squares fit, and evaluated through Y or the indexer.
 */
using System;
using System.Drawing;

namespace Sismica
{
    public class Retta
    {
        private float slope, intercept;

        public Retta(float _slope, float _intercept)
        {
            slope = _slope;
            intercept = _intercept;
        }

        public float Slope { get { return slope; } }
        public float Intercept { get { return intercept; } }

        /// <summary>
        /// Takes the slope from X and the intercept from Y.
        /// </summary>
        public Retta(PointF s_i)
        {
            slope = s_i.X;
            intercept = s_i.Y;
        }
        public Retta(PointF pi, PointF pf)
        {
            // Two points with equal X divide by zero and give a non-finite slope.
            slope = (pf.Y - pi.Y) / (pf.X - pi.X);
            intercept = pi.Y - slope * pi.X;
        }

        public float Y(float x)
        {
            return slope * x + intercept;
        }
        public float this[float x]
        {
            get { return Y(x); }
        }

        public static PointF Intersection(Retta r1, Retta r2)
        {
            // Lines with exactly equal slopes return PointF.Empty, the point (0, 0).
            if (!Parallel(r1, r2))
            {
                float x = (r2.intercept - r1.intercept) / (r1.slope - r2.slope);
                return new PointF(x, r1.Y(x));
            }
            else
                return PointF.Empty;
        }
        public static bool Parallel(Retta r1, Retta r2)
        {
            return r1.slope == r2.slope;
        }
        public static Retta RegressionLine(ArraySegment<PointF> points)
        {
            float SumX = 0, SumY = 0, SumXY = 0, SumXX = 0;
            int n = points.Count;
            for (int k = 0; k < n; k++)
            {
                int i = k + points.Offset;
                float X = points.Array[i].X;
                float Y = points.Array[i].Y;
                SumX += X;
                SumY += Y;
                SumXY += X * Y;
                SumXX += X * X;
            }

            // Least-squares fit: for (0,0), (1,2) and (2,4), SumX is 3, SumY 6, SumXY 10 and SumXX
            // 5, so m = (10−6)/(5−3) = 2 and c = (30−30)/(9−15) = 0. Fewer than two distinct X
            // values make both denominators zero.
            float m = (SumXY - ((SumX * SumY) / n)) / (SumXX - ((SumX * SumX) / n));
            float c = ((SumX * SumXY) - (SumY * SumXX)) / ((SumX * SumX) - (n * SumXX));
            return new Retta(m, c);
        }
    }
}
