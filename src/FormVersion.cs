/*
 * Shows the version dialog; its button opens the author's home page with the system's default
 * handler.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace WindowsFormsApplication1
{
    public partial class FormVersion : Form
    {
        public FormVersion()
        {
            InitializeComponent();
           
        }

        private void button1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://author-homepage.example");
        }
    }
}
