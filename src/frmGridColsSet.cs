/*
 * A dialog that shows or hides the columns of an exGrid. Load lists each column's header text,
 * checked when the column is visible, and OK writes each check back to that column's Visible.
 */
using System;
using System.Windows.Forms;

namespace MelvaZo
{
    public partial class frmGridColsSet : Form
    {
        public frmGridColsSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 要设置显示列的表格，须在ShowDialog之前设置
        /// </summary>
        public exGrid theGrid;

        private void frmGridColsSet_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources._205;
            // Items follow the grid's column order, so item i is column i.
            foreach (DataGridViewColumn col in theGrid.Columns)
            {
                checkedListBox_Cols.Items.Add(col.HeaderText, col.Visible);
            }
        }

        private void OK_button_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox_Cols.Items.Count; i++)
            {
                // This pairing holds only if no column is added to or removed from the grid while
                // the dialog is open.
                theGrid.Columns[i].Visible = checkedListBox_Cols.GetItemChecked(i);
            }
            Close();
        }
    }
}
