/*
 * Checks the seismic model through xUnit facts. Each fact builds its input from an inline XML
 * string or a point array, passes it to a loader, to Scoppio or to Retta, and asserts on the
 * fields they compute. The loader facts pin defaults, the conversion from milliseconds to seconds,
 * ordering by X and rejection of the wrong root. The Scoppio facts pin how a shot is placed among
 * its geophones and how breaks split its points into fitted layers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using Xunit;

namespace Sismica.Tests
{
    /// <summary>
    /// Le regole su cui stanno i lavori: i due caricatori, Scoppio e Retta.
    /// </summary>
    public class ModelloTests
    {
        /// <summary>
        /// Parses the string and returns its root element, which both loaders take as input;
        /// malformed XML makes LoadXml throw.
        /// </summary>
        private static XmlElement Radice( string xml )
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml( xml );
            return doc.DocumentElement;
        }

        [Fact]
        public void Intercette_ReadsDefaultsTimesInSecondsAndTheWholeDomain()
        {
            // The shot at 60 comes before the one at -5.
            Prj_Intercette prj = new Prj_Intercette( Radice( "<Intercette><Progetto/>"
                + "<Scoppio ID='B' Nome='b' X='60' Y='0'/><Scoppio ID='A' Nome='a' X='-5' Y='0'/>"
                + "<Geofono X='55' Y='0' A='120' B='10'/><Geofono X='0' Y='0' A='10' B='120'/></Intercette>" ) );
            // Missing Nome and Localita attributes fall back to these defaults.
            Assert.Equal( "Untitled", prj.Nome );
            Assert.Equal( "unknown", prj.Localita );
            // The X range spans shots and geophones together, from -5 at shot a to 60 at shot b.
            Assert.Equal( -5f, prj.MinX );
            Assert.Equal( 60f, prj.MaxX );
            // The largest time, 120 ms, is stored in seconds as 0.12.
            Assert.Equal( 0.12, prj.MaxY, 5 );
            // Shots and geophones both come out sorted by X, whatever their order in the XML.
            Assert.Equal( new[] { "a", "b" }, prj.m_scoppi.Select( s => s.Nome ) );
            Assert.Equal( new[] { 0f, 55f }, prj.m_geofoni.Select( g => g.X ) );
            // A geophone attribute named after a shot ID holds that shot's time: the geophone at 0
            // has A='10', so shot A's first point is 0.01 s.
            Assert.Equal( 0.01, prj.m_scoppi[0].m_Dromocrona[0].Y, 5 );
        }

        [Fact]
        public void Loaders_RefuseTheOtherRoot()
        {
            // Each loader rejects the root element the other one expects.
            Assert.Throws<ArgumentException>( () => new Prj_Intercette( Radice( "<Foro><Progetto/></Foro>" ) ) );
            Assert.Throws<ArgumentException>( () => new Prj_Foro( Radice( "<Intercette><Progetto/></Intercette>" ) ) );
        }

        [Fact]
        public void Foro_TakesDepthAsXAndVerticalTimes()
        {
            // Depth 4 and offset 3 give cos 0.8.
            Prj_Foro prj = new Prj_Foro( Radice( "<Foro><Progetto Nome='p' Localita='l' Data='2020-01-02'/>"
                + "<Geofono Y='4' Offset_Scoppio='3' TP='50' TS='100'/></Foro>" ) );
            Assert.Equal( new DateTime( 2020, 1, 2 ), prj.Data );
            // The depth becomes the point's X, and its Y stays 0.
            Assert.Equal( new PointF( 4, 0 ), prj.m_geofoni[0] );
            // 50 ms is 0.05 s, and 0.05 × 0.8 gives 0.04; TS gives 0.1 × 0.8 = 0.08 the same way.
            Assert.Equal( 0.04, prj.TP.m_Dromocrona[0].Y, 5 );
            Assert.Equal( 0.08, prj.TS.m_Dromocrona[0].Y, 5 );
        }

        [Fact]
        public void Scoppio_AddsTheShotOnItsSide()
        {
            PointF[] pts = { new PointF( 0, .01f ), new PointF( 10, .02f ), new PointF( 20, .03f ) };
            Scoppio prima = new Scoppio( "A", "a", new PointF( -5, 0 ), pts );
            // A shot left of every geophone is Type 0, and its own point goes first.
            Assert.Equal( 0, prima.Type );
            Assert.Equal( new[] { -5f, 0, 10, 20 }, prima.m_fullPoints.Select( p => p.X ) );
            Scoppio dopo = new Scoppio( "B", "b", new PointF( 25, 0 ), pts );
            // A shot right of every geophone is Type 1, and its own point is appended last.
            Assert.Equal( 1, dopo.Type );
            Assert.Equal( new[] { 0f, 10, 20, 25 }, dopo.m_fullPoints.Select( p => p.X ) );
            // An inner shot keeps only the geophones before it, its breaks counted down.
            Scoppio interno = new Scoppio( "C", "c", new PointF( 15, 0 ), pts );
            // A shot within the spread is Type 2; the geophone at 20, beyond it, is dropped.
            Assert.Equal( 2, interno.Type );
            Assert.Equal( new[] { 0f, 10, 15 }, interno.m_fullPoints.Select( p => p.X ) );
            Assert.Equal( new[] { 2, 0 }, interno.gruppi );
        }

        [Fact]
        public void Scoppio_FitsVelocitiesInterceptAndThicknessOverItsBreaks()
        {
            // A 5 m layer at 500 m/s over 2000 m/s; the crossover lies at 12.91 m.
            double t1 = 2 * 5 * Math.Sqrt( 1.0 / ( 500 * 500 ) - 1.0 / ( 2000 * 2000 ) );
            // The crossover point lies on both lines, and with the seven points from 16 to 40,
            // pts.Length is 14.
            List<float> xs = new List<float> { 2, 4, 6, 8, 10, 12, 12.91f };
            for ( int x = 16; x <= 40; x += 4 )
                xs.Add( x );
            PointF[] pts = xs.Select( x => new PointF( x, (float)Math.Min( x / 500.0, x / 2000.0 + t1 ) ) ).ToArray();
            Scoppio sc = new Scoppio( "A", "a", PointF.Empty, pts );
            // With no breaks assigned, the thickness of layer 0 comes out infinite.
            Assert.Equal( float.PositiveInfinity, sc.H( 0 ) );

            // gruppi reads back sorted ascending, so {14, 7, 0} becomes {0, 7, 14}, giving
            // segments 0–6 and 7–13.
            sc.gruppi = new List<int> { pts.Length, 7, 0 };
            Assert.Equal( new[] { 0, 7, pts.Length }, sc.gruppi );
            Assert.Equal( 500, sc.V( 0 ), 1.0 );
            Assert.Equal( 2000, sc.V( 1 ), 1.0 );
            // T is in milliseconds: 10 × sqrt(1/500² − 1/2000²) s ≈ 0.01936 s, which is 19.36.
            Assert.Equal( 19.36, sc.T( 1 ), 0.01 );
            Assert.Equal( 5, sc.H( 0 ), 0.05 );
            // The last layer has no lower break, so its thickness is infinite.
            Assert.Equal( float.PositiveInfinity, sc.H( 1 ) );
        }

        [Fact]
        public void Retta_FitsItsSegmentAndMeetsAnother()
        {
            PointF[] pts = { new PointF( 9, 9 ), new PointF( 0, 1 ), new PointF( 1, 3 ), new PointF( 2, 5 ), new PointF( 9, 9 ) };
            // Only the three middle points are fitted; the two (9, 9) points outside the segment
            // play no part.
            Retta r = Retta.RegressionLine( new ArraySegment<PointF>( pts, 1, 3 ) );
            Assert.Equal( 2, r.Slope, 4 );
            Assert.Equal( 1, r.Intercept, 4 );
            // 2x + 1 meets −x + 4 at x = 1, y = 3.
            Assert.Equal( new PointF( 1, 3 ), Retta.Intersection( r, new Retta( -1, 4 ) ) );
            // A line with the same slope never meets it, and the result is PointF.Empty.
            Assert.Equal( PointF.Empty, Retta.Intersection( r, new Retta( 2, 5 ) ) );
        }
    }
}
