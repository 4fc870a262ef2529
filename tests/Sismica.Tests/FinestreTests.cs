/*
 * Drives the application the way a user does, one job per test, through the main window and the
 * dialogs it opens. Each test gets a new Principale, already shown, and its own random folder
 * under the temp path; both are removed in Dispose. A modal dialog blocks the click that opens it,
 * so Quando arms a timer first, and that timer acts on the dialog from inside its modal loop.
 * Salva uses Quando to fill in and confirm the save dialog. Parallel runs are off because
 * Application.OpenForms is shared by the whole process, and Quando reads the last form in it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace Sismica.Tests
{
    /// <summary>
    /// Un test per lavoro, dalla finestra principale come la usa chi la apre (sotto Xvfb).
    /// </summary>
    public class FinestreTests : IDisposable
    {
        // A shot at 0: 500 m/s to 10 m, then 1000 m/s; the break at 10 m is point 2.
        private const string Linea = "<Intercette><Progetto Nome='Linea' Localita='Cava' Data='2026-05-04'/>"
            + "<Scoppio ID='A' Nome='a' X='0' Y='0'/><Geofono X='5' Y='0' A='10'/><Geofono X='10' Y='0' A='20'/>"
            + "<Geofono X='20' Y='0' A='30'/><Geofono X='30' Y='0' A='40'/><Geofono X='40' Y='0' A='50'/></Intercette>";
        // Vp 500 m/s to 4 m, then 1000 m/s; no offset, so no correction.
        private const string Pozzo = "<Foro><Progetto Nome='Pozzo'/><Geofono Y='2' Offset_Scoppio='0' TP='4' TS='8'/>"
            + "<Geofono Y='4' Offset_Scoppio='0' TP='8' TS='16'/><Geofono Y='6' Offset_Scoppio='0' TP='10' TS='20'/>"
            + "<Geofono Y='8' Offset_Scoppio='0' TP='12' TS='24'/></Foro>";

        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test starts with no
        /// project open.
        /// </summary>
        private readonly Principale principale = new Principale();
        private readonly string cartella = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );

        public FinestreTests()
        {
            Directory.CreateDirectory( cartella );
            principale.Show();
        }

        /// <summary>
        /// Runs after each test: the window is disposed first, then the folder and the files the
        /// test wrote into it are deleted.
        /// </summary>
        public void Dispose()
        {
            principale.Dispose();
            Directory.Delete( cartella, true );
        }

        private string Scrivi( string nome, string xml )
        {
            string file = Path.Combine( cartella, nome );
            File.WriteAllText( file, xml );
            return file;
        }

        private ToolStripItem Bottone( string testo )
        {
            // Single throws unless there is exactly one toolbar and exactly one item with that
            // text; the text is written as shown, ampersand included.
            return principale.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single( i => i.Text == testo );
        }

        private static T Trova<T>( Control c, string nome ) where T : Control
        {
            // Searches every nested control and takes the first match; it throws if none is found.
            return (T)c.Controls.Find( nome, true )[0];
        }

        private static void Premi( Form f, string nome )
        {
            Trova<Button>( f, nome ).PerformClick();
        }

        /// <summary>
        /// Runs passo once, from inside the modal loop, on the last open form as soon as scelta
        /// takes it.
        /// </summary>
        private static void Quando( Func<Form, bool> scelta, Action<Form> passo )
        {
            // A WinForms timer ticks only while a message loop runs, so it fires inside the
            // dialog's modal loop. More than one timer can be armed before a single click.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                // The form opened last is the one on top, so a timer armed for a later dialog
                // ignores the earlier ones until its own form appears.
                Form f = Application.OpenForms[Application.OpenForms.Count - 1];
                if ( !f.Visible || !scelta( f ) )
                    return;
                // The timer is disposed before passo runs, so a nested dialog opened by passo
                // cannot make it fire again.
                t.Dispose();
                passo( f );
            };
            t.Start();
        }

        /// <summary>
        /// Answers the save dialog with file.
        /// </summary>
        private static void Salva( string file )
        {
            // The save dialog is the only form in play whose type is not defined in the
            // application's assembly, so this predicate picks it and never the geometry dialog.
            Quando( f => f.GetType().Assembly != typeof( Principale ).Assembly, f =>
            {
                // Writes the path into the focused control and confirms the dialog through its
                // accept button.
                f.ActiveControl.Text = file;
                ( (IButtonControl)f.AcceptButton ).PerformClick();
            } );
        }

        private Plot Plot()
        {
            return principale.MdiChildren.OfType<Plot>().Single();
        }

        [Fact]
        public void Start_ShowsTheToolbar()
        {
            Assert.Equal( "Sismica", principale.Text );
            IEnumerable<ToolStripItem> visibili = principale.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>()
                .Where( i => i.Visible && !( i is ToolStripSeparator ) );
            // Only visible items count, separators excluded, in toolbar order.
            Assert.Equal( new[] { "Intercette", "Down-Hole", "Apri", "Plot", "Altezze", "Geometria", "He&lp" }, visibili.Select( i => i.Text ) );
            // Plot is off while no project is open.
            Assert.False( Bottone( "Plot" ).Enabled );
        }

        [Fact]
        public void Apri_LoadsEachKindAndKeepsTheProjectOnAFileItCannotOpen()
        {
            // Each kind of project replaces the single MDI child: an Intercette file opens a Plot,
            // and a Foro file opens a Foro.
            principale.OpenPrj( Scrivi( "linea.xml", Linea ) );
            Assert.IsType<Prj_Intercette>( principale.m_Prj );
            Assert.IsType<Plot>( principale.MdiChildren.Single() );
            principale.OpenPrj( Scrivi( "pozzo.xml", Pozzo ) );
            PrjBase pozzo = Assert.IsType<Prj_Foro>( principale.m_Prj );
            Assert.IsType<Foro>( principale.MdiChildren.Single() );
            // The user is told in a message box, closed here, why a file is not opened.
            Func<Form, bool> avviso = f => f.GetType().Assembly != typeof( Principale ).Assembly;
            // Armed before OpenPrj, because the message box blocks until it is closed.
            Quando( avviso, f => f.Close() );
            // An Intercette project whose only shot has no geophones is refused, and the open
            // project is kept.
            principale.OpenPrj( Scrivi( "vuoto.xml", "<Intercette><Progetto/><Scoppio ID='A' Nome='a' X='0' Y='0'/></Intercette>" ) );
            Assert.Same( pozzo, principale.m_Prj );
            Assert.IsType<Foro>( principale.MdiChildren.Single() );
            bool avvisato = false;
            Quando( avviso, f =>
            {
                avvisato = true;
                f.Close();
            } );
            // Malformed XML, since the root is never closed, also ends in a message and leaves the
            // project unchanged.
            principale.OpenPrj( Scrivi( "rotto.xml", "<Foro><Progetto/>" ) );
            Assert.True( avvisato );
            Assert.Same( pozzo, principale.m_Prj );
        }

        [Fact]
        public void Intercette_WritesTheNewProjectAndOpensIt()
        {
            string file = Path.Combine( cartella, "nuovo.xml" );
            Quando( f => f is GeometriaIntercette, f =>
            {
                Trova<TextBox>( f, "nome" ).Text = "Nuova";
                DataGridView scoppi = Trova<DataGridView>( f, "scoppiGrid" );
                foreach ( string[] s in new[] { new[] { "a", "0" }, new[] { "b", "30" } } )
                {
                    // Writing Nome fires CellValueChanged, which gives the rows the IDs S1 and S2
                    // and adds those time columns to the geophone grid.
                    DataGridViewRow r = scoppi.Rows[scoppi.Rows.Add()];
                    r.Cells["Nome"].Value = s[0];
                    r.Cells["X"].Value = s[1];
                    r.Cells["Y"].Value = "0";
                }
                DataGridView geofoni = Trova<DataGridView>( f, "geofoniGrid" );
                // Each row holds X, Y, then the time in ms for S1 and for S2.
                geofoni.Rows.Add( "10", "0", "20", "40" );
                geofoni.Rows.Add( "20", "0", "40", "20" );
                Premi( f, "okButton" );
            } );
            // The dialog has no file name, so pressing OK opens the save dialog; Salva arms the
            // answer to it first.
            Salva( file );
            Bottone( "Intercette" ).PerformClick();

            PrjBase prj = principale.m_Prj;
            Assert.Equal( file, prj.m_fileName );
            Assert.Equal( "Nuova", prj.Nome );
            Assert.Equal( new[] { "S1", "S2" }, prj.m_scoppi.Select( s => s.ID ) );
            Assert.Equal( new[] { 10f, 20 }, prj.m_geofoni.Select( g => g.X ) );
            // Shot S2 has 40 ms at 10 m and 20 ms at 20 m, stored in seconds as 0.04 and 0.02.
            Assert.Equal( new[] { 0.04f, 0.02f }, prj.m_scoppi[1].m_Dromocrona.Select( p => p.Y ) );
        }

        [Fact]
        public void DownHole_LaysOutTheGeophonesThroughNewPrjForo()
        {
            string file = Path.Combine( cartella, "foro.xml" );
            string[] righe = null;
            Quando( f => f is NewPrjForo, f =>
            {
                Trova<TextBox>( f, "numGeofoni" ).Text = "5";
                Trova<TextBox>( f, "primoGeo" ).Text = "2";
                Trova<TextBox>( f, "distanza" ).Text = "2";
                Trova<TextBox>( f, "offset" ).Text = "3";
                Premi( f, "okButton" );
            } );
            Quando( f => f is GeometriaForo, f =>
            {
                DataGridView g = Trova<DataGridView>( f, "geofoniGrid" );
                List<DataGridViewRow> geofoni = g.Rows.Cast<DataGridViewRow>().Where( r => !r.IsNewRow ).ToList();
                righe = geofoni.Select( r => r.Cells["Y"].Value + "|" + r.Cells["Offset_Scoppio"].Value ).ToArray();
                foreach ( DataGridViewRow r in geofoni )
                {
                    // Every geophone gets the same raw times, so the correction by distance is the
                    // only thing that separates them.
                    r.Cells["TP"].Value = "10";
                    r.Cells["TS"].Value = "20";
                }
                Premi( f, "okButton" );
            } );
            Salva( file );
            Bottone( "Down-Hole" ).PerformClick();

            Assert.Equal( new[] { "2|3", "4|3", "6|3", "8|3", "10|3" }, righe );
            Prj_Foro prj = Assert.IsType<Prj_Foro>( principale.m_Prj );
            Assert.Equal( file, prj.m_fileName );
            // Geophone depths are stored as X.
            Assert.Equal( new[] { 2f, 4, 6, 8, 10 }, prj.m_geofoni.Select( g => g.X ) );
            // At 4 m with the shot 3 m off, cos = 0.8.
            Assert.Equal( 0.008, prj.TP.m_Dromocrona[1].Y, 5 );
            // 3 m offset at 4 m depth gives a distance of 5 m; TP is 10 ms × 0.8 = 8 ms and TS is
            // 20 ms × 0.8 = 16 ms.
            Assert.Equal( 0.016, prj.TS.m_Dromocrona[1].Y, 5 );
        }

        [Fact]
        public void Geometria_RewritesTheProjectOnlyWhenEveryCellIsANumber()
        {
            string file = Scrivi( "linea.xml", Linea );
            principale.OpenPrj( file );
            bool aperto = false;
            bool intatto = false;
            Quando( f => f is GeometriaIntercette, f =>
            {
                DataGridView geofoni = Trova<DataGridView>( f, "geofoniGrid" );
                // A value that is not a number makes ScriviRiga select that cell and return false,
                // so the dialog stays open and the file is not written.
                geofoni.Rows[0].Cells["A"].Value = "x";
                Premi( f, "okButton" );
                aperto = f.Visible && geofoni.CurrentCell == geofoni.Rows[0].Cells["A"];
                // The file still matches the original text byte for byte.
                intatto = File.ReadAllText( file ) == Linea;
                // With 12 ms in place OK succeeds and the project is reloaded from the rewritten
                // file.
                geofoni.Rows[0].Cells["A"].Value = "12";
                Premi( f, "okButton" );
            } );
            Bottone( "Geometria" ).PerformClick();

            Assert.True( aperto );
            Assert.True( intatto );
            PrjBase prj = principale.m_Prj;
            // Name, place and date pass through LeggiProgetto and ScriviProgetto unchanged.
            Assert.Equal( new[] { "Linea", "Cava" }, new[] { prj.Nome, prj.Localita } );
            Assert.Equal( new DateTime( 2026, 5, 4 ), prj.Data );
            Assert.Equal( new[] { 5f, 10, 20, 30, 40 }, prj.m_geofoni.Select( g => g.X ) );
            Assert.Equal( new[] { 0.012f, 0.02f, 0.03f, 0.04f, 0.05f }, prj.m_scoppi[0].m_Dromocrona.Select( p => p.Y ) );
            // Once the file is gone, the user is told why and the dialog closes, keeping the project.
            File.Delete( file );
            bool avvisato = false;
            Quando( f => f.GetType().Assembly != typeof( Principale ).Assembly, f =>
            {
                avvisato = f.GetType().Name.Contains( "MessageBox" );
                f.Close();
            } );
            Bottone( "Geometria" ).PerformClick();
            Assert.True( avvisato );
            Assert.Same( prj, principale.m_Prj );
        }

        [Fact]
        public void Plot_AClickOnTheCurveTogglesABreakAndRefits()
        {
            principale.OpenPrj( Scrivi( "linea.xml", Linea ) );
            Plot plot = Plot();
            Scoppio sc = principale.m_Prj.m_scoppi[0];
            // The curve's points are the shot at 0 and then 5, 10, 20, 30 and 40 m, at 10 to 50
            // ms. A break at point 2 (10 m) gives 5 m per 10 ms = 500 m/s before it and 10 m per
            // 10 ms = 1000 m/s after it.
            plot.Clic( Point.Round( plot.Pixel( sc.m_fullPoints[2] ) ) );
            Assert.Equal( new[] { 0, 2, 5 }, sc.gruppi );
            Assert.Equal( 500, sc.V( 0 ), 0.1 );
            Assert.Equal( 1000, sc.V( 1 ), 0.1 );
            // The second line passes through (10 m, 20 ms) at 1000 m/s, so at 0 m it is at 20 − 10
            // = 10 ms.
            Assert.Contains( "V1 = 1000 m/s  T1 = 10 ms", Trova<Label>( plot, "velocitaLabel" ).Text );
            // The ends always stay; a second click takes the break out.
            plot.Clic( Point.Round( plot.Pixel( sc.m_fullPoints[5] ) ) );
            plot.Clic( Point.Round( plot.Pixel( sc.m_fullPoints[2] ) ) );
            Assert.Equal( new[] { 0, 5 }, sc.gruppi );
        }

        [Fact]
        public void Foro_ABreakOnTPGivesVp()
        {
            principale.OpenPrj( Scrivi( "pozzo.xml", Pozzo ) );
            Plot foro = Assert.IsType<Foro>( Plot() );
            Prj_Foro prj = (Prj_Foro)principale.m_Prj;
            // Picks the TP curve by the text shown in the combo.
            Trova<ComboBox>( foro, "scoppioCombo" ).SelectedItem = "TP";
            // TP runs 4, 8, 10 and 12 ms at 2 to 8 m. The break at 4 m gives 2 m per 4 ms = 500
            // m/s, then 2 m per 2 ms = 1000 m/s.
            foro.Clic( Point.Round( foro.Pixel( prj.TP.m_fullPoints[2] ) ) );
            Assert.Equal( new[] { 0, 2, 4 }, prj.TP.gruppi );
            Assert.Equal( 500, prj.TP.V( 0 ), 0.1 );
            Assert.Equal( 1000, prj.TP.V( 1 ), 0.1 );
            Assert.Equal( "Vp0 = 500 m/s    Vp1 = 1000 m/s", Trova<Label>( foro, "velocitaLabel" ).Text );
        }

        [Fact]
        public void Altezze_ShowsTheNewFitOfAShot()
        {
            principale.OpenPrj( Scrivi( "linea.xml", Linea ) );
            Bottone( "Altezze" ).PerformClick();
            DataGridView tabella = Trova<DataGridView>( principale.MdiChildren.OfType<Altezze>().Single(), "tabella" );
            Scoppio sc = principale.m_Prj.m_scoppi[0];
            // The click changes the project, and the open Altezze table must show the new fit
            // without being reopened.
            Plot().Clic( Point.Round( Plot().Pixel( sc.m_fullPoints[2] ) ) );
            DataGridViewCellCollection riga = tabella.Rows[0].Cells;
            // Expects the values from the Plot test, 500 and 1000 m/s with a 10 ms intercept, and
            // the height the shot itself computes.
            Assert.Equal( new object[] { "a", 500f, 1000f, 10f, sc.H( 0 ) },
                new[] { riga["colNome"], riga["colV0"], riga["colV1"], riga["colT1"], riga["colH0"] }.Select( c => c.Value ) );
        }

        [Fact]
        public void Help_OpensTheAboutBox()
        {
            string titolo = null;
            Quando( f => f is AboutBox, f =>
            {
                titolo = f.Text;
                f.Close();
            } );
            // Blocks until the about box opened by Help is closed by the armed timer.
            Bottone( "He&lp" ).PerformClick();
            Assert.Contains( "Sismica", titolo );
        }
    }
}
