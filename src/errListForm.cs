/*
 * A read-only dialog that shows error messages one per line. ShowErrTxt works before or after the
 * form loads, because the text box exists from the constructor and Load sets only the icon.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MelvaZo
{
    public partial class errListForm : Form
    {
        public errListForm()
        {
            InitializeComponent();
        }

        private void errListForm_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources._205;
        }

        /// <summary>
        /// 显示错误信息，每条一行
        /// </summary>
        public void ShowErrTxt(List<string> errColl)
        {
            textBox_Err.Lines = errColl.ToArray();
        }
    }
}
