/*
 * Lets the user build a formula for a grid. Visible columns of the caller-supplied theGrid fill
 * the field drop-down, each typed as 文本, 整数 or 日期, and funcData rows fill the function list, whose
 * hidden help column feeds the help box. Field titles, function names and values from frmAddOther
 * are inserted at the caret of the formula box. Verification swaps placeholders and bracketed
 * field titles for sample literals of their type, then runs the result as a Select through
 * FileDataClass. OK stores the text in gsTxt before closing, so callers read gsTxt after the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MelvaZo
{
    public partial class frmFunction : Form
    {
        public frmFunction()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 公式文本
        /// </summary>
        public string gsTxt = "";
        /// <summary>
        /// 字段名方标题
        /// </summary>
        private List<CodeTitleType> ColNameTitles = null;
        /// <summary>
        /// 表格控件
        /// </summary>
        public exGrid theGrid = null;

        private void frmFunction_Load(object sender, EventArgs e)
        {
            // theGrid must be assigned before the form loads, because FillFieldList reads its
            // columns here.
            init();
        }

        private void init()
        {
            FillFieldList();
            FillFuncGrid();
        }

        private void FillFuncGrid()
        {
            // Rows come back in xh order, and the grid binds them by DataPropertyName.
            // AutoGenerateColumns is off, so only the three designer columns funcName, title and
            // help show, and the query must keep those names.
            string sqlTxt = "Select funcName,title,help From funcData Order By xh";
            DataTable table = FileDataClass.FillTable(sqlTxt);
            FuncGrid.AutoGenerateColumns = false;
            FuncGrid.DataSource = table;
        }

        private void FillFieldList()
        {
            ColNameTitles = new List<CodeTitleType>();
            foreach (DataGridViewColumn col in theGrid.Columns)
            {
                // Hidden columns are skipped, so they can neither be picked nor resolved by
                // TitleToField.
                if (col.Visible)
                {
                    string txt = "文本";
                    // Any value type other than int or DateTime, including a null ValueType, is
                    // labelled 文本.
                    if (col.ValueType == typeof(int))
                    {
                        txt = "整数";
                    }
                    else if(col.ValueType == typeof(DateTime))
                    {
                        txt = "日期";
                    }
                    ColNameTitles.Add(new CodeTitleType(col.Name, col.HeaderText, txt));

                }
            }

            // Combo indexes line up with ColNameTitles, and comboBox_Cols_SelectedIndexChanged
            // relies on that to find the column type.
            comboBox_Cols.DataSource = ColNameTitles;
            comboBox_Cols.DisplayMember = "Title";
            comboBox_Cols.ValueMember = "Code";
            comboBox_Cols.SelectedIndex = 0;


        }

        /// <summary>
        /// 校验公式
        /// </summary>
        /// <returns></returns>
        private bool VerifyJsgs()
        {
            // TitleToField turns field references into literals before the text is sent after
            // "Select ". For example, "[Amount]*2", where Amount is an integer column, becomes
            // "Select 1234*2".
            string txt = "Select " + TitleToField(textBox_gsTxt.Text);
            string backStr = FileDataClass.ExecuteNonQuery(txt);
            // A null result from ExecuteNonQuery counts as success; any other string is taken as
            // the error text and written to the console.
            if (backStr == null)
            {
                return true;
            }
            else
            {
                Console.WriteLine(backStr);
                return false;
            }

        }

        private string ReplaceXh(List<string> XhFields, string txtValue)
        {
            foreach (string colName in XhFields)
            {
                // Replace hits every occurrence, so a repeated match is already gone by its second
                // turn.
                txtValue = txtValue.Replace(colName, "22");
            }
            return txtValue;


        }

        public string TitleToField(string txtValue)
        {
            // Text matching patternXh is swapped for 22 first; field references are then searched
            // in the rewritten text.
            List<string> XhFields = FuncRegClass.GetScriptTxts(txtValue, FuncRegClass.patternXh);
            txtValue = ReplaceXh(XhFields, txtValue);
            List<string> fieldList = FuncRegClass.GetScriptTxts(txtValue, FuncRegClass.patternField);
  
         
            foreach (string BraceStr in fieldList)
            {
                // Brackets are stripped and the name is lowercased, so "[Amount]" is looked up as
                // "amount" among the lowercased titles.
                string TitleName = BraceStr.Substring(1, BraceStr.Length - 2).ToLower();
                // Titles compare case-insensitively. When several columns share a title, the first
                // one's type decides, and a reference with no match is left in the text unchanged.
                CodeTitleType[] matchTitles = ColNameTitles.Where(d => d.Title.ToLower() == TitleName).ToArray();
                if (matchTitles.Count() > 0)
                {
                    if (matchTitles[0].ColType == "文本")
                    {
                        // All occurrences of the same reference are replaced at once by the fixed
                        // sample for its type.
                        txtValue = txtValue.Replace(BraceStr, "'abcdefg'");
                    }
                    else if (matchTitles[0].ColType == "整数")
                    {
                        txtValue = txtValue.Replace(BraceStr, "1234");
                    }
                    else if (matchTitles[0].ColType == "日期")
                    {
                        txtValue = txtValue.Replace(BraceStr, "#1999-01-02#");
                    }
                }
            }

            return txtValue;

        }


        private void comboBox_Cols_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex can be -1 while the list is empty or being rebound, so it is checked
            // before indexing ColNameTitles.
            if (comboBox_Cols.SelectedIndex > -1)
            {
                DataTypeLabel.Text = ColNameTitles[comboBox_Cols.SelectedIndex].ColType;
            }
        }

        private void FuncGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The help column is hidden but still holds the bound help text of the row being
            // entered.
            textBox_Help.Text =  FuncGrid["help", e.RowIndex].FormattedValue.ToString();
        }

        private void AddFieldbutton_Click(object sender, EventArgs e)
        {
            if (comboBox_Cols.SelectedIndex > -1)
            {
                string colTitle = comboBox_Cols.Text;
                // The {序号} title is inserted as it is; every other title is wrapped in square
                // brackets, the form TitleToField resolves.
                if (colTitle != "{序号}")
                {
                    colTitle = "["+colTitle+"]";
                }
                // Assigning SelectedText replaces the current selection, or inserts at the caret
                // when nothing is selected.
                textBox_gsTxt.SelectedText = colTitle;
            }

        }

        private void FuncGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks give a RowIndex of -1 and are ignored. A function named SUM is
            // inserted as SUM().
            if (e.RowIndex > -1)
            {
                string funName = FuncGrid.Rows[e.RowIndex].Cells["funcName"].Value.ToString()+"()";
                textBox_gsTxt.SelectedText = funName;
            }
        }

        private void VerifyToolStripButton_Click(object sender, EventArgs e)
        {
            if (VerifyJsgs())
            {
                MessageBox.Show("公式校验正确！");
            }
            else
            {
                MessageBox.Show("公式校验错误！");
            }
        }

        private void OKToolStripButton_Click(object sender, EventArgs e)
        {
            // A failing check asks for confirmation. Only Yes goes on; No and Cancel leave the
            // dialog open for editing.
            if (VerifyJsgs() == false)
            {
                if (MessageBox.Show("公式校验不正确,确定插入此公式?", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                {
                    return;
                }
            }
           
            // gsTxt is set only on this path, so closing through Cancel leaves it as it was.
            this.gsTxt = textBox_gsTxt.Text;
           
            this.Close();
        }

        private void CancelToolStripButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FuncGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void DataTypeLabel_Click(object sender, EventArgs e)
        {

        }

        private void AddXh_toolStripButton_Click(object sender, EventArgs e)
        {
            // frmAddOther is shown modally. Its Xh is inserted only when non-empty, and the form
            // is disposed afterwards, since ShowDialog does not dispose it.
            frmAddOther f=new frmAddOther();
            f.ShowDialog();
            if (f.Xh != "")
            {
                textBox_gsTxt.SelectedText = f.Xh;
            }
            f.Dispose();
            
            
        }
    }
}
