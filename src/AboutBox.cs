/*
 * Fills a modal about box with the running assembly's name and version; InitializeComponent must
 * run first so the labels exist.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Sismica
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            // Nome e versione vengono dall'assembly.
            AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
            this.Text = "Informazioni su " + assembly.Name;
            labelProdotto.Text = assembly.Name;
            labelVersione.Text = "Versione " + assembly.Version;
        }
    }
}
