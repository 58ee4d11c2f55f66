/*
 * Main window logic for a batch file renamer: toolbar handlers gather file paths through a MyIo
 * instance, hand them to a FileDataClass that keeps them as rows of MainDt, and show that table's
 * default view in exGrid1. The Load handler calls init once, which maps each grid column to the
 * table column of the same name and sets its input rules before the view is bound. Renaming and
 * row deletion go to FileData, and closing the form calls its CloseConn. Each dialog is shown
 * modally and disposed as soon as it returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace MelvaZo
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }


        MyIo theIo = new MyIo();
        /// <summary>
        /// Field initializers run before the constructor, so MainDt already exists when init reads
        /// its column types.
        /// </summary>
        FileDataClass FileData = new FileDataClass();

        private void frmMain_Load(object sender, EventArgs e)
        {
            init();
        }

        private void init()
        {
            this.Icon = Properties.Resources._205;
            foreach (DataGridViewColumn acol in this.exGrid1.Columns)
            {
                // init requires MainDt to have a column for every grid column name, or the type
                // lookup below fails.
                acol.DataPropertyName = acol.Name;
                exGrid.exColPropertyClass acolpos = new exGrid.exColPropertyClass();
                if (FileData.MainDt.Columns[acol.Name].DataType == typeof(int))
                {
                    acolpos.ColumnInputType = GridColumnInputType.intCol;
                    // Nine digits keep any typed value below int.MaxValue, 2147483647, which has
                    // ten.
                    acolpos.ColMaxLength = 9;
                }
                else
                {
                    acolpos.ColumnInputType = GridColumnInputType.TextColumm;
                }
                // Only editable text columns get the 255 cap, matching NewFileName.MaxInputLength;
                // read-only text columns keep their default.
                if (!acol.ReadOnly && acolpos.ColumnInputType == GridColumnInputType.TextColumm)
                {
                    acolpos.ColMaxLength = 255;
                }

                // One settings entry is added per column, in the order the loop visits the
                // columns.
                exGrid1.ExColPros.Add(acolpos);
            }
            // With generation off, a DataGridView given a data source keeps only its designer
            // columns, matched through DataPropertyName.
            exGrid1.AutoGenerateColumns = false;
            exGrid1.ExDataView = FileData.MainDt.DefaultView;
            FileData.ShowExtYn = ShowExt_ToolStripMenuItem.Checked;
        }

        private void SelectDir_ToolStripButton_Click(object sender, EventArgs e)
        {

            string seldir = theIo.SelectDir();
            string[] fNames = theIo.GetDirFiles(seldir, SearchPattern_toolStripTextBox.Text, ShowChildYn_ToolStripMenuItem.Checked);

            // The grid is unbound while AddFiles fills the table and rebound afterwards, so it
            // picks up all new rows at once.
            exGrid1.ExDataView = null;
            int acount = FileData.AddFiles(fNames);
            exGrid1.ExDataView = FileData.MainDt.DefaultView;
            CountInfo_ToolStripStatusLabel.Text = "添加了 " + acount.ToString() + " 文件";
        }

        private void AddFiles_ToolStripButton_Click(object sender, EventArgs e)
        {
            string[] fNames = theIo.OpenFiles();
            // OpenFiles reports a cancelled dialog as one empty string, so the table is left
            // unchanged.
            if (fNames.Length == 1 && fNames[0] == "") { return; }

            exGrid1.ExDataView = null;
            int acount = FileData.AddFiles(fNames);
            exGrid1.ExDataView = FileData.MainDt.DefaultView;
            CountInfo_ToolStripStatusLabel.Text = "添加了 " + acount.ToString() + " 个文件";
        }



        private void ExitToolStripButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ReName_ToolStripButton_Click(object sender, EventArgs e)
        {
            // Clearing the current cell ends any edit in progress and commits the typed name
            // before ReName runs.
            exGrid1.CurrentCell = null;
            int counti = FileData.ReName(AutoSaveYnToolStripMenuItem.Checked);
            ReNameInfo_ToolStripStatusLabel.Text = "此次共有: " + counti.ToString() + " 个文件改名成功.";
        }

        private void ShowExt_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileData.ShowExtYn = ShowExt_ToolStripMenuItem.Checked;
        }

        private void DelToolStripButton_Click(object sender, EventArgs e)
        {
            FileData.DeleteRows(this.exGrid1);
        }

        private void Replace_ToolStripButton_Click(object sender, EventArgs e)
        {
            frmReplace frmR = new frmReplace();
            frmR.theGrid = this.exGrid1;
            frmR.ShowDialog();
            frmR.Dispose();
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            FileData.CloseConn(); 
            FileData = null;
        }

        private void FindToolStripButton_Click(object sender, EventArgs e)
        {
            exGrid1.exFind();
        }
        /// <summary>
        /// 设置显示列
        /// </summary>

        private void GridColsSet_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmGridColsSet frmR = new frmGridColsSet();
            frmR.theGrid = this.exGrid1;
            frmR.ShowDialog();
            frmR.Dispose();
        }

        private void exGrid1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event stops the grid from showing its own error dialog for a value it
            // cannot store.
            e.Cancel = true;
        }

        private void toolStripButton_Histroy_Click(object sender, EventArgs e)
        {
            frmHistroy a = new frmHistroy();
            a.ShowDialog();
            a.Dispose();
        }

        private void exGrid1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells have index -1, so only body cells of the Path column reach
            // Process.Start, which opens the value through the shell.
            if (e.ColumnIndex > -1 && (exGrid1.Columns[e.ColumnIndex].Name == "Path") && e.RowIndex > -1)
            {
                try
                {
                    string path = exGrid1.CurrentCell.Value.ToString();
                    System.Diagnostics.Process.Start(path);
                }
                catch (Exception)
                {
                   
                }
            }
        }

        private void toolStripButton_Tip_Click(object sender, EventArgs e)
        {
            frmTip a = new frmTip();
            a.ShowDialog();
            a.Dispose();
        }

       

        private void toolStripButton_Help_Click(object sender, EventArgs e)
        {
            // MyPath is joined without a separator, so it must already end with one.
            System.Diagnostics.Process.Start(FileData.MyPath + "help.chm");
        }

        private void exGrid1_SelectionChanged(object sender, EventArgs e)
        {
            // SelectedRows counts whole rows only, so a selection of single cells reports zero.
            CountInfo_ToolStripStatusLabel.Text = "共选中" + exGrid1.SelectedRows.Count.ToString() + " 行";  
        }




    }
}
