/*
 * Shows the product name and version; OK, which is both Accept and Cancel button, closes the
 * dialog.
 */
using System;
using System.Windows.Forms;

namespace krona
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
