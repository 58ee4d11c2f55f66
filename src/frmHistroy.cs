/*
 * Shows the rename log kept by FileDataClass.ReName, joined with its dates and folders, and lets
 * the user filter by date, delete log rows or move files back to their old names. Load purges date
 * and folder rows that no log row uses, fills the date combo, then loads the grid through
 * ShowData. All database work goes through FileDataClass's static connection, which must already
 * be open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace MelvaZo
{
    public partial class frmHistroy : Form
    {

        /// <summary>
        /// Last query result; init reads its column types, and rows are deleted through its default
        /// view.
        /// </summary>
        private DataTable histroyTb;
        /// <summary>
        /// True while the combo is being filled, so the SelectedIndexChanged this raises doesn't
        /// query before init is done.
        /// </summary>
        private bool InitYn = true;

        public frmHistroy()
        {
            InitializeComponent();
        }

        private void frmHistroy_Load(object sender, EventArgs e)
        {
            init();
        }

        private void init()
        {
            // Grid columns bind by DataPropertyName to the query's columns instead of being
            // generated.
            exGrid1.AutoGenerateColumns = false;
            FillDateCombo();
            InitYn = false;
            ShowData();

            exGrid.exColPropertyClass expro;
            foreach (DataGridViewColumn dgvCol in exGrid1.Columns)
            {
                expro = new exGrid.exColPropertyClass();
                // Each grid column's Name must be a column of the query result; int columns get
                // ColMaxLength 9.
                if (histroyTb.Columns[dgvCol.Name].DataType == typeof(int))
                {
                    expro.ColumnInputType = GridColumnInputType.intCol;
                    expro.ColMaxLength = 9;
                }
                else
                {
                    expro.ColumnInputType = GridColumnInputType.TextColumm;
                }
                exGrid1.ExColPros.Add(expro);
            }
        }

        private void FillDateCombo()
        {
            // Removes Dates and dirs rows that no Histroy row refers to, such as those left after
            // log rows are deleted.
            string sql = "Delete d.* From Dates As d Left Join Histroy As h On d.id=h.DateId Where IsNull(h.DateId)";
            FileDataClass.ExecuteNonQuery( sql);
            sql = "Delete d.* From dirs As d Left Join Histroy As h On d.id=h.dirId Where IsNull(h.dirId)";
            FileDataClass.ExecuteNonQuery(sql);

            sql = "Select ReNameDate From Dates Order By ReNameDate";
            DataTable tmpdt = FileDataClass.FillTable(sql);
            this.DateToolStripComboBox.Items.Clear();
            DateToolStripComboBox.BeginUpdate();
            // Index 0 stands for all dates; ShowData treats any index above 0 as one date.
            this.DateToolStripComboBox.Items.Add("所有日期");
            foreach (DataRow dr in tmpdt.Rows)
            {
                this.DateToolStripComboBox.Items.Add(dr["RenameDate"].ToString());
            }
            DateToolStripComboBox.EndUpdate();
            // Selects the last and so latest date; with no dates this is index 0, all dates.
            this.DateToolStripComboBox.SelectedIndex = this.DateToolStripComboBox.Items.Count - 1;
        }

        private void ShowData()
        {
            if (!InitYn)
            {
                string sql = @"Select h.id,h.OldFileName,h.NewFileName,h.ReNameDate,d.dir 
From (Select h.id,h.DirId,h.OldFileName,h.NewFileName,d.ReNameDate From Histroy As h Inner Join Dates as d On h.DateId=d.id Where {0}) As h 
Inner Join dirs As d On h.DirId=d.id Order By h.ReNameDate,d.dir";
                // 1=1 fills the {0} slot when no date is chosen, keeping the query valid.
                string whereStr = "1=1";
                if (DateToolStripComboBox.SelectedIndex > 0)
                {
                    // Jet date literal of the combo text, which is ReNameDate.ToString() and so
                    // parses back in the same culture.
                    whereStr = " d.ReNameDate=" + FileDataClass.JetDate(DateTime.Parse(DateToolStripComboBox.Text));
                }
                sql = string.Format(sql, whereStr);
                histroyTb = FileDataClass.FillTable(sql);
                this.exGrid1.ExDataView = histroyTb.DefaultView;
            }
        }

        /// <summary>
        /// Deletes each selected row's log entry from Histroy by id and from the view; files on
        /// disk stay as they are.
        /// </summary>
        private void DeleteData()
        {
            if (exGrid1.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择行!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            OleDbCommand cmd= new OleDbCommand();
            cmd.Connection = FileDataClass.Conn;
            DataRowView drv;
            int Id;
            string strCmd;
            foreach(DataGridViewRow dgvR in exGrid1.SelectedRows)
            {
                drv = dgvR.DataBoundItem as DataRowView;
                Id = (int)drv["id"];
                strCmd="Delete From Histroy Where id="+Id.ToString();
                cmd.CommandText = strCmd;
                cmd.ExecuteNonQuery();

                drv.Delete();
            }
            cmd.Dispose();
        }

        /// <summary>
        /// Moves each selected file from its logged new name back to its old one. A row leaves the
        /// log only after its move succeeds; rows whose old name is taken or whose move fails stay,
        /// and their errors are shown together at the end.
        /// </summary>
        private void RestoreName()
        {
            if (exGrid1.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择行!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("确定要恢复原来的文件名吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = FileDataClass.Conn;
                List<string> errors = new List<string>();
                foreach (DataGridViewRow dgvR in exGrid1.SelectedRows)
                {
                    bool ReNameYn = false;
                    DataRowView drv = dgvR.DataBoundItem as DataRowView;
                    string DirStr = drv["dir"].ToString();
                    // Log names carry their extension and dir ends with a backslash, so joining
                    // them gives full paths.
                    string NewFileName = DirStr + drv["NewFileName"].ToString();
                    string OldFileName = DirStr + drv["OldFileName"].ToString();
                    if (System.IO.File.Exists(OldFileName))
                    {
                        errors.Add("已经存在 " + OldFileName + " ,无法恢复!");
                    }
                    else
                    {
                        try
                        {
                            System.IO.File.Move(NewFileName, OldFileName);
                            ReNameYn = true;
                        }
                        catch (Exception ex)
                        {
                            errors.Add("恢复 " + NewFileName + " 时出现错误:" + ex.Message);
                        }
                    }
                    if (ReNameYn)
                    {
                        int Id = (int)drv["id"];
                        string strCmd = "Delete From Histroy Where id=" + Id.ToString();
                        cmd.CommandText = strCmd;
                        cmd.ExecuteNonQuery();
                        drv.Delete();
                    }
                }
                FileDataClass.ShowErrForm(errors);
                cmd.Dispose();
            }
        }

        private void Exit_ToolStripButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DateToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowData();
        }

        private void DelToolStripButton_Click(object sender, EventArgs e)
        {
            DeleteData();
        }

        private void Restore_toolStripButton_Click(object sender, EventArgs e)
        {
            RestoreName();
        }

        private void exGrid1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, ColumnIndex -1 the row headers. A dir cell opens that
            // folder through the shell.
            if (e.ColumnIndex > -1 && exGrid1.Columns[e.ColumnIndex].Name == "dir" && e.RowIndex>-1)
            {
                string path = exGrid1.CurrentCell.Value.ToString();
                System.Diagnostics.Process.Start(path);
            }
        }
    }
}
