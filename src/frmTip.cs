/*
 * Shows a fixed dialog with two images, a site label and a read-only contact box. On load the site
 * label text is rebuilt; it turns red on hover and is passed to Process.Start when clicked. Escape
 * closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelvaZo
{
    public partial class frmTip : Form
    {
        public frmTip()
        {
            InitializeComponent();
        }

        private void frmTip_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources._205;

            SetWebAddRess();

        }

        private void SetWebAddRess()
        {
            string[] address = new string[] { "www", ".", "filetool", ".example" };
            // The pieces are joined with no separator and given a scheme prefix, and the click
            // handler passes this text to Process.Start.
            string qqHm = string.Join("", address); 
            label_Web.Text = "http://" + qqHm;
        }

        private void frmTip_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void label_Web_MouseHover(object sender, EventArgs e)
        {
            label_Web.ForeColor = Color.Red;
        }

        private void label_Web_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(label_Web.Text);
        }

        private void textBox_Email_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is left off, so keys pressed while this box has focus never reach
            // frmTip_KeyDown; Escape is handled here as well.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void label_Web_MouseLeave(object sender, EventArgs e)
        {
            // Restores the designer's blue after the red hover colour.
            label_Web.ForeColor = Color.Blue;
        }
    }
}
