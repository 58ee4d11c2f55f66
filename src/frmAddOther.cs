/*
 * A dialog that turns a start value and a digit count into an "{xh,start,width}" text in Xh, which
 * stays "" unless OK is pressed.
 */
using System;
using System.Windows.Forms;

namespace MelvaZo
{
    public partial class frmAddOther : Form
    {
        public frmAddOther()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 序号文本{xh,起始序号,位数}，取消时为""
        /// </summary>
        public string Xh = "";

        private void frmAddOther_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources._205;
        }

        private void OK_button_Click(object sender, EventArgs e)
        {
            // For example, start 5 with width 3 gives "{xh,5,3}".
            Xh = "{xh," + numericUpDown_Start.Value.ToString("0") + "," + numericUpDown_Width.Value.ToString("0") + "}";
            // ShowDialog still returns Cancel after this Close, so callers tell OK apart by a
            // non-empty Xh.
            Close();
        }
    }
}
