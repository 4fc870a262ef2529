/*
 * Runs the main window of the application: a container for child windows with a toolbar that
 * creates, opens and edits seismic projects stored as XML files. Each way of getting a project,
 * whether an open-file dialog or a geometry dialog, ends in OpenPrj, which asks LoadPrj for a
 * project and commits it only if loading succeeds. Committing closes the old child windows, stores
 * the project in m_Prj, enables the project buttons and shows the plot window. Child windows are
 * kept in fields and reused until they are disposed.
 */
namespace Sismica
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Xml;

    public class Principale : Form
    {
        private IContainer components;
        private ToolStripButton altezzeToolStripButton;
        private ToolStripButton ApriToolBarCmd;
        /// <summary>
        /// Stays null until OpenPrj commits a project; the Plot and Geometria buttons start
        /// disabled and are enabled only there, so their handlers run with a project present.
        /// </summary>
        public PrjBase m_Prj;
        /// <summary>
        /// Cached child windows; the Show methods reuse one while it is not disposed and create a
        /// new one otherwise.
        /// </summary>
        private Form m_altezze;
        private Form m_geometria;
        private Form m_plot;
        private ToolStrip MainToolBar;
        private ToolStripButton NuovoToolBarCmd;
        private ToolStripButton PlotToolBarCmd;
        private ToolStripButton PrintToolBarCmd;
        private ToolStripButton SalvaToolBarCmd;
        private ToolStripButton GeometriaToolBarCmd;
        private ToolStripButton NuovoForoToolBarCmd;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;

        public Principale()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ApriToolBarCmd_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Application.StartupPath;
            dlg.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                OpenPrj(dlg.FileName);
            }
        }

        internal void OpenPrj(string fileName)
        {
            // On a null result the current project and its open windows are left untouched.
            PrjBase prj = LoadPrj(fileName);
            if (prj != null)
            {
                // Closing a modeless child disposes it, so ShowPlot afterwards builds a fresh
                // window of the right kind for the new project instead of reactivating the old
                // one.
                if (m_plot != null)
                    m_plot.Close();
                if (m_altezze != null)
                    m_altezze.Close();
                if (m_geometria != null)
                    m_geometria.Close();
                this.m_Prj = prj;
                // Only Intercette projects offer the Altezze window.
                this.altezzeToolStripButton.Enabled = prj is Prj_Intercette;
                this.PlotToolBarCmd.Enabled = true;
                this.GeometriaToolBarCmd.Enabled = true;
                this.ShowPlot();
            }
        }

        private static PrjBase LoadPrj(string Path)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            xmlDoc.XmlResolver = null;
            PrjBase prj = null;
            // A missing file, malformed XML or a project that its constructor refuses is not
            // opened, and the user is told why.
            try
            {
                xmlDoc.Load(Path);
                XmlElement root = xmlDoc.DocumentElement;
                if (root == null)
                    return null;
                // A root element with any other name leaves prj null, so the file is refused
                // without a message.
                switch (root.Name)
                {
                    case "Intercette":
                        prj = new Prj_Intercette(root);
                        prj.m_fileName = Path;
                        break;
                    case "Foro":
                        prj = new Prj_Foro(root);
                        prj.m_fileName = Path;
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Sismica", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (prj != null)
            {
                // A parsed project with no geofoni or no scoppi is silently refused; for example
                // 12 geofoni and 0 scoppi gives null.
                if (prj.m_geofoni.Count == 0 || prj.m_scoppi.Count == 0)
                    prj = null;
            }
            return prj;
        }

        private void ShowAltezze()
        {
            if (this.m_altezze != null && !this.m_altezze.IsDisposed)
            {
                this.m_altezze.Show();
                this.m_altezze.Activate();
                return;
            }
            this.m_altezze = new Altezze();
            this.m_altezze.MdiParent = this;
            this.m_altezze.Show();
        }

        private void ShowPlot()
        {
            if (this.m_plot != null && !this.m_plot.IsDisposed)
            {
                this.m_plot.Show();
                this.m_plot.Activate();
                return;
            }
            // Down-hole projects get the Foro view; every other project gets Plot.
            if (this.m_Prj is Prj_Foro)
            {
                this.m_plot = new Foro();
            }
            else
            {
                this.m_plot = new Plot();
            }
            this.m_plot.MdiParent = this;
            this.m_plot.Show();
        }

        private void PlotToolBarCmd_Click(object sender, EventArgs e)
        {
            this.ShowPlot();
        }

        /// <summary>
        /// Salva and Print start hidden and disabled, while Plot, Altezze and Geometria stay
        /// disabled until a project is opened; the Help button is only reachable through the
        /// toolbar.
        /// </summary>
        private void InitializeComponent()
        {
            ToolStripButton aboutToolStripButton;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Principale));
            this.MainToolBar = new ToolStrip();
            this.NuovoToolBarCmd = new ToolStripButton();
            this.ApriToolBarCmd = new ToolStripButton();
            this.SalvaToolBarCmd = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.PlotToolBarCmd = new ToolStripButton();
            this.altezzeToolStripButton = new ToolStripButton();
            this.GeometriaToolBarCmd = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.PrintToolBarCmd = new ToolStripButton();
            this.NuovoForoToolBarCmd = new ToolStripButton();
            aboutToolStripButton = new ToolStripButton();
            this.MainToolBar.SuspendLayout();
            this.SuspendLayout();
            aboutToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            aboutToolStripButton.Image = (System.Drawing.Image)resources.GetObject("aboutToolStripButton.Image");
            aboutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            aboutToolStripButton.Name = "aboutToolStripButton";
            aboutToolStripButton.Size = new System.Drawing.Size(23, 22);
            aboutToolStripButton.Text = "He&lp";
            aboutToolStripButton.Click += new EventHandler(this.aboutToolStripButton_Click);
            this.MainToolBar.Items.AddRange(new ToolStripItem[] { this.NuovoToolBarCmd, this.NuovoForoToolBarCmd, this.ApriToolBarCmd, this.SalvaToolBarCmd, this.toolStripSeparator1, this.PlotToolBarCmd, this.altezzeToolStripButton, this.GeometriaToolBarCmd, this.toolStripSeparator2, this.PrintToolBarCmd, aboutToolStripButton });
            this.MainToolBar.Location = new System.Drawing.Point(0, 0);
            this.MainToolBar.Name = "MainToolBar";
            this.MainToolBar.Size = new System.Drawing.Size(648, 25);
            this.MainToolBar.TabIndex = 1;
            this.MainToolBar.Text = "toolStrip1";
            this.NuovoToolBarCmd.Image = (System.Drawing.Image)resources.GetObject("NuovoToolBarCmd.Image");
            this.NuovoToolBarCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NuovoToolBarCmd.Name = "NuovoToolBarCmd";
            this.NuovoToolBarCmd.Size = new System.Drawing.Size(76, 22);
            this.NuovoToolBarCmd.Text = "Intercette";
            this.NuovoToolBarCmd.Click += new EventHandler(this.NuovoToolBarCmd_Click);
            this.ApriToolBarCmd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ApriToolBarCmd.Image = (System.Drawing.Image)resources.GetObject("ApriToolBarCmd.Image");
            this.ApriToolBarCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ApriToolBarCmd.Name = "ApriToolBarCmd";
            this.ApriToolBarCmd.Size = new System.Drawing.Size(23, 22);
            this.ApriToolBarCmd.Text = "Apri";
            this.ApriToolBarCmd.Click += new EventHandler(this.ApriToolBarCmd_Click);
            this.SalvaToolBarCmd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.SalvaToolBarCmd.Enabled = false;
            this.SalvaToolBarCmd.Image = (System.Drawing.Image)resources.GetObject("SalvaToolBarCmd.Image");
            this.SalvaToolBarCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SalvaToolBarCmd.Name = "SalvaToolBarCmd";
            this.SalvaToolBarCmd.Size = new System.Drawing.Size(23, 22);
            this.SalvaToolBarCmd.Text = "Salva";
            this.SalvaToolBarCmd.Visible = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.PlotToolBarCmd.Enabled = false;
            this.PlotToolBarCmd.Image = (System.Drawing.Image)resources.GetObject("PlotToolBarCmd.Image");
            this.PlotToolBarCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PlotToolBarCmd.Name = "PlotToolBarCmd";
            this.PlotToolBarCmd.Size = new System.Drawing.Size(45, 22);
            this.PlotToolBarCmd.Text = "Plot";
            this.PlotToolBarCmd.Click += new EventHandler(this.PlotToolBarCmd_Click);
            this.altezzeToolStripButton.Enabled = false;
            this.altezzeToolStripButton.Image = (System.Drawing.Image)resources.GetObject("altezzeToolStripButton.Image");
            this.altezzeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.altezzeToolStripButton.Name = "altezzeToolStripButton";
            this.altezzeToolStripButton.Size = new System.Drawing.Size(62, 22);
            this.altezzeToolStripButton.Text = "Altezze";
            this.altezzeToolStripButton.Click += new EventHandler(this.altezzeToolStripButton_Click);
            this.GeometriaToolBarCmd.Enabled = false;
            this.GeometriaToolBarCmd.Image = (System.Drawing.Image)resources.GetObject("GeometriaToolBarCmd.Image");
            this.GeometriaToolBarCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.GeometriaToolBarCmd.Name = "GeometriaToolBarCmd";
            this.GeometriaToolBarCmd.Size = new System.Drawing.Size(76, 22);
            this.GeometriaToolBarCmd.Text = "Geometria";
            this.GeometriaToolBarCmd.Click += new EventHandler(this.GeometriaToolBarCmd_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            this.PrintToolBarCmd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.PrintToolBarCmd.Image = (System.Drawing.Image)resources.GetObject("PrintToolBarCmd.Image");
            this.PrintToolBarCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintToolBarCmd.Name = "PrintToolBarCmd";
            this.PrintToolBarCmd.Size = new System.Drawing.Size(23, 22);
            this.PrintToolBarCmd.Text = "Print";
            this.PrintToolBarCmd.Visible = false;
            this.NuovoForoToolBarCmd.Image = (System.Drawing.Image)resources.GetObject("NuovoForoToolBarCmd.Image");
            this.NuovoForoToolBarCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NuovoForoToolBarCmd.Name = "NuovoForoToolBarCmd";
            this.NuovoForoToolBarCmd.Size = new System.Drawing.Size(79, 22);
            this.NuovoForoToolBarCmd.Text = "Down-Hole";
            this.NuovoForoToolBarCmd.Click += new EventHandler(this.NuovoForoToolBarCmd_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 451);
            this.Controls.Add(this.MainToolBar);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.IsMdiContainer = true;
            this.Name = "Principale";
            this.Text = "Sismica";
            this.MainToolBar.ResumeLayout(false);
            this.MainToolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void aboutToolStripButton_Click(object sender, EventArgs e)
        {
            AboutBox box = new AboutBox();
            box.ShowDialog();
        }

        private void altezzeToolStripButton_Click(object sender, EventArgs e)
        {
            this.ShowAltezze();
        }

        private void GeometriaToolBarCmd_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current project's file; an OK with a non-empty file name
            // reloads that file through OpenPrj, replacing the open windows.
            if (this.m_Prj is Prj_Intercette)
            {
                GeometriaIntercette dlg = new GeometriaIntercette();
                dlg.fileName = this.m_Prj.m_fileName;
                if ((dlg.ShowDialog() == DialogResult.OK) && !string.IsNullOrEmpty(dlg.fileName))
                {
                    OpenPrj(dlg.fileName);
                }
            }
            else
            {
                GeometriaForo dlg = new GeometriaForo();
                dlg.fileName = this.m_Prj.m_fileName;
                if ((dlg.ShowDialog() == DialogResult.OK) && !string.IsNullOrEmpty(dlg.fileName))
                {
                    OpenPrj(dlg.fileName);
                }
            }
        }

        /// <summary>
        /// Like NuovoToolBarCmd_Click, but opens the down-hole geometry dialog with no file name
        /// set.
        /// </summary>
        private void NuovoForoToolBarCmd_Click(object sender, EventArgs e)
        {
            GeometriaForo dlg = new GeometriaForo();
            if ((dlg.ShowDialog() == DialogResult.OK) && !string.IsNullOrEmpty(dlg.fileName))
            {
                OpenPrj(dlg.fileName);
            }
        }

        /// <summary>
        /// Starts a new Intercette project by opening the geometry dialog with no file name set;
        /// the file it reports back is then opened.
        /// </summary>
        private void NuovoToolBarCmd_Click(object sender, EventArgs e)
        {
            GeometriaIntercette dlg = new GeometriaIntercette();
            if ((dlg.ShowDialog() == DialogResult.OK) && !string.IsNullOrEmpty(dlg.fileName))
            {
                OpenPrj(dlg.fileName);
            }
        }
    }
}
