/*
 * Edits the text of one string column across the rows of an exGrid. It can replace text (the whole
 * value, a character span counted from the left or right, or occurrences of an old string) or add
 * text at the front, at the end, or before a given position. The caller sets theGrid before the
 * form loads, and loading fills the column and range pickers from that grid's columns and restores
 * the last replace and add texts from FileDataClass. On OK, ChangeColValue walks the chosen rows
 * with one shared myRecord and expands the template text for each row. RunFunction evaluates each
 * formula token as an OLE DB SELECT after TitleToField substitutes that row's column values, then
 * ReplaceXh turns sequence tokens into a running number. The result is written back through
 * WriteCellValue, and the entered texts are saved for the next opening.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace MelvaZo
{
    using System.Data.Common;
    /// <summary>
    /// Grid data is changed only through ChangeColValue when OK is pressed; cancelling just closes
    /// the dialog.
    /// </summary>
    public class frmReplace : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox_Replace;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkBox_Replace;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDown_End;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown_Start;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioButton_SelectTxt;
        private System.Windows.Forms.RadioButton radioButton_AllTxt;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButton_Direction_Right;
        private System.Windows.Forms.RadioButton radioButton_Direction_Left;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBox_Replace;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_Old;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox_Add;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_Add;
        private System.Windows.Forms.NumericUpDown numericUpDown_AddNum;
        private System.Windows.Forms.RadioButton radioButton_AddAfterNum;
        private System.Windows.Forms.RadioButton radioButton_Add_Right;
        private System.Windows.Forms.RadioButton radioButton_Add_Left;
        internal System.Windows.Forms.ToolStrip ToolStrip1;
        internal System.Windows.Forms.ToolStripButton OK_ToolStripButton;
        private System.Windows.Forms.ToolStripButton Exit_ToolStripButton;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton3;
        private System.Windows.Forms.ToolStripMenuItem Replace_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Add_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton Insert_ToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem AddFunction_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddXh_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox Range_ToolStripComboBox;
        private System.Windows.Forms.ToolStripComboBox Cols_ToolStripComboBox;
        /// <summary>
        /// Grid being edited. It must be assigned before the form is shown because Load reads its
        /// columns, and it is set back to null when the form closes.
        /// </summary>
        public exGrid theGrid;
        /// <summary>
        /// Column Name values kept in the same order as the items of Cols_ToolStripComboBox, so the
        /// combo's SelectedIndex picks the matching column.
        /// </summary>
        private List<string> ColNames;
        /// <summary>
        /// Maps lowercased header text to the column's Name and a type tag (文本, 整数 or 日期), used
        /// when formulas refer to columns by title.
        /// </summary>
        private Dictionary<string, CodeTitleType> TitleNameDict;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// The handlers depend on the initial state set here. Replace mode is checked and
        /// groupBox_Add is disabled, and the start and end spinners stay disabled until
        /// radioButton_SelectTxt is chosen. All three spinners run from 1 to 255.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Replace = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBox_Replace = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown_End = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown_Start = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButton_SelectTxt = new System.Windows.Forms.RadioButton();
            this.radioButton_AllTxt = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton_Direction_Right = new System.Windows.Forms.RadioButton();
            this.radioButton_Direction_Left = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox_Replace = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Old = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_Add = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_Add = new System.Windows.Forms.TextBox();
            this.numericUpDown_AddNum = new System.Windows.Forms.NumericUpDown();
            this.radioButton_AddAfterNum = new System.Windows.Forms.RadioButton();
            this.radioButton_Add_Right = new System.Windows.Forms.RadioButton();
            this.radioButton_Add_Left = new System.Windows.Forms.RadioButton();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.Range_ToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.Cols_ToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripDropDownButton3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.Replace_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Add_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Insert_ToolStripButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.AddFunction_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddXh_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OK_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Exit_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox_Replace.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Start)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox_Add.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AddNum)).BeginInit();
            this.ToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Replace
            // 
            this.groupBox_Replace.Controls.Add(this.groupBox4);
            this.groupBox_Replace.Controls.Add(this.groupBox3);
            this.groupBox_Replace.Controls.Add(this.groupBox2);
            this.groupBox_Replace.Location = new System.Drawing.Point(12, 29);
            this.groupBox_Replace.Name = "groupBox_Replace";
            this.groupBox_Replace.Size = new System.Drawing.Size(380, 234);
            this.groupBox_Replace.TabIndex = 9;
            this.groupBox_Replace.TabStop = false;
            this.groupBox_Replace.Text = "文本替换";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBox_Replace);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.numericUpDown_End);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.numericUpDown_Start);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.radioButton_SelectTxt);
            this.groupBox4.Controls.Add(this.radioButton_AllTxt);
            this.groupBox4.Location = new System.Drawing.Point(11, 106);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(352, 122);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "起止范围";
            // 
            // checkBox_Replace
            // 
            this.checkBox_Replace.AutoSize = true;
            this.checkBox_Replace.Location = new System.Drawing.Point(17, 92);
            this.checkBox_Replace.Name = "checkBox_Replace";
            this.checkBox_Replace.Size = new System.Drawing.Size(285, 18);
            this.checkBox_Replace.TabIndex = 8;
            this.checkBox_Replace.Text = "直接替换文本内容,不判断是否存在原内容";
            this.checkBox_Replace.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(198, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = "—";
            // 
            // numericUpDown_End
            // 
            this.numericUpDown_End.Enabled = false;
            this.numericUpDown_End.Location = new System.Drawing.Point(262, 59);
            this.numericUpDown_End.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_End.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_End.Name = "numericUpDown_End";
            this.numericUpDown_End.Size = new System.Drawing.Size(48, 23);
            this.numericUpDown_End.TabIndex = 6;
            this.numericUpDown_End.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(221, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 14);
            this.label4.TabIndex = 5;
            this.label4.Text = "终止";
            // 
            // numericUpDown_Start
            // 
            this.numericUpDown_Start.Enabled = false;
            this.numericUpDown_Start.Location = new System.Drawing.Point(142, 57);
            this.numericUpDown_Start.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_Start.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Start.Name = "numericUpDown_Start";
            this.numericUpDown_Start.Size = new System.Drawing.Size(48, 23);
            this.numericUpDown_Start.TabIndex = 4;
            this.numericUpDown_Start.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(102, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "起始";
            // 
            // radioButton_SelectTxt
            // 
            this.radioButton_SelectTxt.AutoSize = true;
            this.radioButton_SelectTxt.Location = new System.Drawing.Point(17, 57);
            this.radioButton_SelectTxt.Name = "radioButton_SelectTxt";
            this.radioButton_SelectTxt.Size = new System.Drawing.Size(81, 18);
            this.radioButton_SelectTxt.TabIndex = 1;
            this.radioButton_SelectTxt.Text = "选择起止";
            this.radioButton_SelectTxt.UseVisualStyleBackColor = true;
            this.radioButton_SelectTxt.CheckedChanged += new System.EventHandler(this.radioButton_SelectTxt_CheckedChanged);
            // 
            // radioButton_AllTxt
            // 
            this.radioButton_AllTxt.AutoSize = true;
            this.radioButton_AllTxt.Checked = true;
            this.radioButton_AllTxt.Location = new System.Drawing.Point(17, 26);
            this.radioButton_AllTxt.Name = "radioButton_AllTxt";
            this.radioButton_AllTxt.Size = new System.Drawing.Size(81, 18);
            this.radioButton_AllTxt.TabIndex = 0;
            this.radioButton_AllTxt.TabStop = true;
            this.radioButton_AllTxt.Text = "所有字符";
            this.radioButton_AllTxt.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton_Direction_Right);
            this.groupBox3.Controls.Add(this.radioButton_Direction_Left);
            this.groupBox3.Location = new System.Drawing.Point(258, 23);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(105, 76);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "方向";
            // 
            // radioButton_Direction_Right
            // 
            this.radioButton_Direction_Right.AutoSize = true;
            this.radioButton_Direction_Right.Location = new System.Drawing.Point(8, 50);
            this.radioButton_Direction_Right.Name = "radioButton_Direction_Right";
            this.radioButton_Direction_Right.Size = new System.Drawing.Size(71, 16);
            this.radioButton_Direction_Right.TabIndex = 1;
            this.radioButton_Direction_Right.Text = "从右向左";
            this.radioButton_Direction_Right.UseVisualStyleBackColor = true;
            // 
            // radioButton_Direction_Left
            // 
            this.radioButton_Direction_Left.AutoSize = true;
            this.radioButton_Direction_Left.Checked = true;
            this.radioButton_Direction_Left.Location = new System.Drawing.Point(9, 26);
            this.radioButton_Direction_Left.Name = "radioButton_Direction_Left";
            this.radioButton_Direction_Left.Size = new System.Drawing.Size(71, 16);
            this.radioButton_Direction_Left.TabIndex = 0;
            this.radioButton_Direction_Left.TabStop = true;
            this.radioButton_Direction_Left.Text = "从左向右";
            this.radioButton_Direction_Left.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox_Replace);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBox_Old);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(11, 28);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(240, 76);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "内容";
            // 
            // textBox_Replace
            // 
            this.textBox_Replace.Location = new System.Drawing.Point(61, 46);
            this.textBox_Replace.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Replace.Name = "textBox_Replace";
            this.textBox_Replace.Size = new System.Drawing.Size(169, 23);
            this.textBox_Replace.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 46);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "替换为";
            // 
            // textBox_Old
            // 
            this.textBox_Old.Location = new System.Drawing.Point(61, 15);
            this.textBox_Old.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Old.Name = "textBox_Old";
            this.textBox_Old.Size = new System.Drawing.Size(169, 23);
            this.textBox_Old.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 18);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "原内容";
            // 
            // groupBox_Add
            // 
            this.groupBox_Add.Controls.Add(this.label6);
            this.groupBox_Add.Controls.Add(this.textBox_Add);
            this.groupBox_Add.Controls.Add(this.numericUpDown_AddNum);
            this.groupBox_Add.Controls.Add(this.radioButton_AddAfterNum);
            this.groupBox_Add.Controls.Add(this.radioButton_Add_Right);
            this.groupBox_Add.Controls.Add(this.radioButton_Add_Left);
            this.groupBox_Add.Enabled = false;
            this.groupBox_Add.Location = new System.Drawing.Point(12, 269);
            this.groupBox_Add.Name = "groupBox_Add";
            this.groupBox_Add.Size = new System.Drawing.Size(380, 104);
            this.groupBox_Add.TabIndex = 10;
            this.groupBox_Add.TabStop = false;
            this.groupBox_Add.Text = "添加文本";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 32);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 7;
            this.label6.Text = "添加内容";
            // 
            // textBox_Add
            // 
            this.textBox_Add.Location = new System.Drawing.Point(98, 28);
            this.textBox_Add.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Add.Name = "textBox_Add";
            this.textBox_Add.Size = new System.Drawing.Size(265, 23);
            this.textBox_Add.TabIndex = 6;
            // 
            // numericUpDown_AddNum
            // 
            this.numericUpDown_AddNum.Location = new System.Drawing.Point(315, 58);
            this.numericUpDown_AddNum.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_AddNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_AddNum.Name = "numericUpDown_AddNum";
            this.numericUpDown_AddNum.Size = new System.Drawing.Size(48, 23);
            this.numericUpDown_AddNum.TabIndex = 5;
            this.numericUpDown_AddNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioButton_AddAfterNum
            // 
            this.radioButton_AddAfterNum.AutoSize = true;
            this.radioButton_AddAfterNum.Location = new System.Drawing.Point(172, 62);
            this.radioButton_AddAfterNum.Name = "radioButton_AddAfterNum";
            this.radioButton_AddAfterNum.Size = new System.Drawing.Size(119, 16);
            this.radioButton_AddAfterNum.TabIndex = 3;
            this.radioButton_AddAfterNum.Text = "添加在此位置之前";
            this.radioButton_AddAfterNum.UseVisualStyleBackColor = true;
            this.radioButton_AddAfterNum.CheckedChanged += new System.EventHandler(this.radioButton_AddAfterNum_CheckedChanged);
            // 
            // radioButton_Add_Right
            // 
            this.radioButton_Add_Right.AutoSize = true;
            this.radioButton_Add_Right.Location = new System.Drawing.Point(93, 62);
            this.radioButton_Add_Right.Name = "radioButton_Add_Right";
            this.radioButton_Add_Right.Size = new System.Drawing.Size(59, 16);
            this.radioButton_Add_Right.TabIndex = 2;
            this.radioButton_Add_Right.Text = "最后边";
            this.radioButton_Add_Right.UseVisualStyleBackColor = true;
            // 
            // radioButton_Add_Left
            // 
            this.radioButton_Add_Left.AutoSize = true;
            this.radioButton_Add_Left.Checked = true;
            this.radioButton_Add_Left.Location = new System.Drawing.Point(20, 62);
            this.radioButton_Add_Left.Name = "radioButton_Add_Left";
            this.radioButton_Add_Left.Size = new System.Drawing.Size(59, 16);
            this.radioButton_Add_Left.TabIndex = 1;
            this.radioButton_Add_Left.TabStop = true;
            this.radioButton_Add_Left.Text = "最前边";
            this.radioButton_Add_Left.UseVisualStyleBackColor = true;
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.AutoSize = false;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton2,
            this.toolStripDropDownButton3,
            this.Insert_ToolStripButton,
            this.OK_ToolStripButton,
            this.Exit_ToolStripButton,
            this.toolStripSeparator2});
            this.ToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(408, 25);
            this.ToolStrip1.TabIndex = 14;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Range_ToolStripComboBox,
            this.Cols_ToolStripComboBox});
            this.toolStripDropDownButton2.Image = MelvaZo.Properties.Resources.ArrangeSideBySideHS1;
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(61, 21);
            this.toolStripDropDownButton2.Text = "设置";
            // 
            // Range_ToolStripComboBox
            // 
            this.Range_ToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Range_ToolStripComboBox.Name = "Range_ToolStripComboBox";
            this.Range_ToolStripComboBox.Size = new System.Drawing.Size(121, 25);
            this.Range_ToolStripComboBox.ToolTipText = "选择作用范围";
            // 
            // Cols_ToolStripComboBox
            // 
            this.Cols_ToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cols_ToolStripComboBox.Name = "Cols_ToolStripComboBox";
            this.Cols_ToolStripComboBox.Size = new System.Drawing.Size(121, 25);
            this.Cols_ToolStripComboBox.ToolTipText = "选择当前编辑的列";
            // 
            // toolStripDropDownButton3
            // 
            this.toolStripDropDownButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Replace_ToolStripMenuItem,
            this.Add_ToolStripMenuItem});
            this.toolStripDropDownButton3.Image = MelvaZo.Properties.Resources.Calendar_scheduleHS;
            this.toolStripDropDownButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton3.Name = "toolStripDropDownButton3";
            this.toolStripDropDownButton3.Size = new System.Drawing.Size(85, 21);
            this.toolStripDropDownButton3.Text = "选择操作";
            // 
            // Replace_ToolStripMenuItem
            // 
            this.Replace_ToolStripMenuItem.Checked = true;
            this.Replace_ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Replace_ToolStripMenuItem.Name = "Replace_ToolStripMenuItem";
            this.Replace_ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.Replace_ToolStripMenuItem.Text = "替换文本";
            this.Replace_ToolStripMenuItem.Click += new System.EventHandler(this.Replace_ToolStripMenuItem_Click);
            // 
            // Add_ToolStripMenuItem
            // 
            this.Add_ToolStripMenuItem.Name = "Add_ToolStripMenuItem";
            this.Add_ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.Add_ToolStripMenuItem.Text = "添加文本";
            this.Add_ToolStripMenuItem.Click += new System.EventHandler(this.Add_ToolStripMenuItem_Click);
            // 
            // Insert_ToolStripButton
            // 
            this.Insert_ToolStripButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddFunction_ToolStripMenuItem,
            this.AddXh_ToolStripMenuItem});
            this.Insert_ToolStripButton.Image = MelvaZo.Properties.Resources.add;
            this.Insert_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Insert_ToolStripButton.Name = "Insert_ToolStripButton";
            this.Insert_ToolStripButton.Size = new System.Drawing.Size(61, 21);
            this.Insert_ToolStripButton.Text = "插入";
            // 
            // AddFunction_ToolStripMenuItem
            // 
            this.AddFunction_ToolStripMenuItem.Name = "AddFunction_ToolStripMenuItem";
            this.AddFunction_ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.AddFunction_ToolStripMenuItem.Text = "插入公式函数";
            this.AddFunction_ToolStripMenuItem.Click += new System.EventHandler(this.AddFunction_ToolStripMenuItem_Click);
            // 
            // AddXh_ToolStripMenuItem
            // 
            this.AddXh_ToolStripMenuItem.Name = "AddXh_ToolStripMenuItem";
            this.AddXh_ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.AddXh_ToolStripMenuItem.Text = "插入序号";
            this.AddXh_ToolStripMenuItem.Click += new System.EventHandler(this.AddXh_ToolStripMenuItem_Click);
            // 
            // OK_ToolStripButton
            // 
            this.OK_ToolStripButton.Image = MelvaZo.Properties.Resources.document;
            this.OK_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OK_ToolStripButton.Name = "OK_ToolStripButton";
            this.OK_ToolStripButton.Size = new System.Drawing.Size(70, 21);
            this.OK_ToolStripButton.Text = "确定(&O)";
            this.OK_ToolStripButton.ToolTipText = "删除所选的行，不会删除文件";
            this.OK_ToolStripButton.Click += new System.EventHandler(this.OK_ToolStripButton_Click);
            // 
            // Exit_ToolStripButton
            // 
            this.Exit_ToolStripButton.Image = MelvaZo.Properties.Resources.exitPng;
            this.Exit_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Exit_ToolStripButton.Name = "Exit_ToolStripButton";
            this.Exit_ToolStripButton.Size = new System.Drawing.Size(68, 21);
            this.Exit_ToolStripButton.Text = "取消(&C)";
            this.Exit_ToolStripButton.Click += new System.EventHandler(this.Exit_ToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // frmReplace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 382);
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.groupBox_Add);
            this.Controls.Add(this.groupBox_Replace);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReplace";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文本高级操作";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmReplace_FormClosed);
            this.Load += new System.EventHandler(this.frmReplace_Load);
            this.groupBox_Replace.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Start)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox_Add.ResumeLayout(false);
            this.groupBox_Add.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AddNum)).EndInit();
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public frmReplace()
        {
            InitializeComponent();
        }
        private void frmReplace_Load(object sender, EventArgs e)
        {
            this.init();
        }
        /// <summary>
        /// Order matters: FillColsCombox must run before Cols_ToolStripComboBox.SelectedIndex is
        /// set to 0, and that assignment needs at least one editable, visible string column to
        /// exist. Range index 0 means all rows and 1 means only selected rows, as ChangeColValue
        /// reads it.
        /// </summary>
        private void init()
        {
            this.Icon = MelvaZo.Properties.Resources._205;
            this.Range_ToolStripComboBox.Items.Add("所有行");
            this.Range_ToolStripComboBox.Items.Add("选中的行");
            this.Range_ToolStripComboBox.SelectedIndex = 0;
            this.FillColsCombox();
            this.FillCodeTitleType();
            this.Cols_ToolStripComboBox.SelectedIndex = 0;
            this.textBox_Replace.Text = FileDataClass.LastReplTxt;
            this.textBox_Add.Text = FileDataClass.LastAddTxt;

        }
        /// <summary>
        /// 加载表格中所有列名
        /// </summary>
        private void FillCodeTitleType()
        {
            this.TitleNameDict = new Dictionary<string, CodeTitleType>();
            foreach (DataGridViewColumn theCol in this.theGrid.Columns)
            {
                // Any column type other than Int32 or DateTime is tagged as text.
                string ColType = "文本";
                if (theCol.ValueType == typeof(System.Int32))
                {
                    ColType = "整数";
                }
                else if (theCol.ValueType == typeof(System.DateTime))
                {
                    ColType = "日期";
                }
                // Dictionary.Add throws if two columns share a header text. The key is lowercased
                // as TitleToField looks it up. ColType decides how TitleToField quotes a value.
                this.TitleNameDict.Add(theCol.HeaderText.ToLower(), new CodeTitleType(theCol.Name, theCol.HeaderText, ColType));
            }
        }
        /// <summary>
        /// Only columns that are editable, visible and typed as string are offered. Any exception
        /// while filling is discarded, keeping whatever items were added before it.
        /// </summary>
        public void FillColsCombox()
        {
            try
            {
                this.ColNames = new List<string>();
                foreach (DataGridViewColumn theCol in this.theGrid.Columns)
                {
                    if (!theCol.ReadOnly && theCol.Visible && theCol.ValueType == typeof(string))
                    {
                        this.Cols_ToolStripComboBox.Items.Add(theCol.HeaderText);
                        this.ColNames.Add(theCol.Name);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Applies the active mode to the chosen column of every targeted row, sharing one
        /// OleDbCommand on FileDataClass.Conn for all formula queries of the run.
        /// </summary>
        private void ChangeColValue()
        {
            myRecord theFlags = new myRecord();
            theFlags.cmd = new OleDbCommand();
            theFlags.cmd.Connection = FileDataClass.Conn;
            bool AllRows = this.Range_ToolStripComboBox.SelectedIndex == 0;
            // Indexes into the parallel ColNames list, so cells are addressed by column Name
            // rather than by header text.
            theFlags.colName = ColNames[this.Cols_ToolStripComboBox.SelectedIndex];
            int StartNum = (int)this.numericUpDown_Start.Value;
            int EndNum = (int)this.numericUpDown_End.Value;
            bool DirLeftYn = this.radioButton_Direction_Left.Checked;
            string txtValue = "";
            // The enabled group box tells which mode is active; the two menu handlers keep exactly
            // one of them enabled.
            if (this.groupBox_Replace.Enabled)
            {
                txtValue = this.textBox_Replace.Text;
            }
            else
            {
                txtValue = this.textBox_Add.Text;
            }
            // Tokens are extracted once from the template, not per row; each row's expansion
            // replaces these same token strings with row-specific values.
            theFlags.ScriptTxts = FuncRegClass.GetScriptTxts(txtValue, FuncRegClass.patternScript);
            theFlags.XhFields = FuncRegClass.GetScriptTxts(txtValue, FuncRegClass.patternXh);
            // The sequence counter starts at 1 and advances only for rows that are processed. With
            // selected rows only, numbering runs 1, 2, 3 over the selection without gaps.
            theFlags.xh = 1;
            // The grid is disabled while cells are rewritten and re-enabled afterwards.
            this.theGrid.Enabled = false;
            foreach (DataGridViewRow theRow in this.theGrid.Rows)
            {
                if (AllRows || theRow.Selected)
                {
                    theFlags.row = theRow;
                    if (this.groupBox_Replace.Enabled)
                    {
                        ReplaceTxt(theFlags, StartNum, EndNum, DirLeftYn);
                    }
                    else
                    {
                        AddTxt(theFlags);
                    }
                    ++theFlags.xh;
                }
            }
            this.theGrid.Enabled = true;
            theFlags.cmd.Dispose();
            theFlags.cmd = null;
        }
        /// <summary>
        /// 替代文本
        /// </summary>
        /// <param name="theFlags"></param>
        /// <param name="StartNum"></param>
        /// <param name="EndNum"></param>
        /// <param name="DirLeftYn"></param>
        private void ReplaceTxt(myRecord theFlags, int StartNum, int EndNum, bool DirLeftYn)
        {
            // The template is expanded afresh for every row, since formulas and sequence numbers
            // depend on the row.
            string NewTxt = this.textBox_Replace.Text;
            NewTxt = RunFunction(theFlags, NewTxt);
            string theValue = theFlags.row.Cells[theFlags.colName].Value.ToString();
            int theLen = theValue.Length;
            // In all-characters mode, checkBox_Replace makes the whole value become the new text.
            // Otherwise every occurrence of the old text is replaced, and an empty old text leaves
            // the value unchanged, since Replace rejects an empty search string.
            if (this.radioButton_AllTxt.Checked)
            {
                if (this.checkBox_Replace.Checked)
                {
                    theValue = NewTxt;
                }
                else if (this.textBox_Old.Text != "")
                {
                    theValue = theValue.Replace(this.textBox_Old.Text, NewTxt);
                }
            }
            else
            {
                // In span mode, positions are 1-based and inclusive. From the left only the end is
                // clamped. For example, value "abcdef" with start 2 and end 9 gives end 6, then
                // indices 1..5, removing "bcdef".
                if (DirLeftYn)
                {
                    EndNum = EndNum > theLen ? theLen : EndNum;
                }
                else
                {
                    // From the right, positions are mirrored into left-based ones and swap roles.
                    // With length 6, start 2 and end 3 give tmp2 = 5 and tmp = 4, so indices 3..4
                    // ("de"), the 3rd and 2nd characters from the right. An end past the length
                    // clamps to the first character; a start past the length leaves tmp2 at -1 so
                    // the span is skipped.
                    int tmp = -1;
                    int tmp2 = -1;
                    if (StartNum <= theLen)
                    {
                        tmp2 = theLen - StartNum + 1;
                    }
                    if (EndNum <= theLen)
                    {
                        tmp = theLen - EndNum + 1;
                    }
                    else
                    {
                        tmp = 1;
                    }
                    StartNum = tmp;
                    EndNum = tmp2;
                }
                // Converts to zero-based indices.
                --StartNum;
                --EndNum;
                // An empty value, or a start beyond the value's length in either direction, yields
                // no valid span, and the value is written back unchanged.
                if (StartNum <= EndNum && theLen > 0)
                {
                    StringBuilder sb = new StringBuilder(theValue);
                    if (this.checkBox_Replace.Checked)
                    {
                        sb.Remove(StartNum, EndNum - StartNum + 1);
                        sb.Insert(StartNum, NewTxt);
                    }
                    else if (this.textBox_Old.Text != "")
                    {
                        // Only occurrences lying wholly inside the span are replaced.
                        sb.Replace(this.textBox_Old.Text, NewTxt, StartNum, EndNum - StartNum + 1);
                    }
                    theValue = sb.ToString();
                }
            }
            this.WriteCellValue(theFlags.row.Cells[theFlags.colName], theValue);
        }
        /// <summary>
        /// 添加文本
        /// </summary>
        /// <param name="theFlags"></param>
        private void AddTxt(myRecord theFlags)
        {
            string NewTxt = this.textBox_Add.Text;
            NewTxt = RunFunction(theFlags, NewTxt);
            string theValue = theFlags.row.Cells[theFlags.colName].Value.ToString();
            if (radioButton_Add_Left.Checked)
            {
                theValue = NewTxt + theValue;
            }
            else if (this.radioButton_Add_Right.Checked)
            {
                theValue += NewTxt;
            }
            else if (this.radioButton_AddAfterNum.Checked)
            {
                // Position n inserts before the nth character. With "abc", n = 1 prepends and n =
                // 3 gives "abXc". An n of 4 or more is out of range and leaves the value
                // unchanged, so this mode cannot append.
                int pos = (int)this.numericUpDown_AddNum.Value - 1;
                if (pos < theValue.Length && pos >= 0)
                {
                    theValue = theValue.Insert(pos, NewTxt);
                }
            }
            this.WriteCellValue(theFlags.row.Cells[theFlags.colName], theValue);
        }
        /// <summary>
        /// 写数据到列
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="txt"></param>
        private void WriteCellValue(DataGridViewCell cell, string txt)
        {
            // Any exception from the assignment is discarded so the loop over the remaining rows
            // continues.
            try
            {
                cell.Value = txt;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Wraps the formula from frmFunction in "&lt;%" and "%&gt;", the two-character markers
        /// RunFunction strips, and inserts it at the caret of the active text box. A disabled
        /// parent group box makes a child's Enabled read false, so textBox_Replace.Enabled follows
        /// the current mode.
        /// </summary>
        private void AddFunction()
        {
            frmFunction frmgs = new frmFunction();
            frmgs.theGrid = this.theGrid;
            frmgs.ShowDialog();
            if (frmgs.gsTxt != "")
            {
                string gsText = "<%" + frmgs.gsTxt + "%>";
                if (this.textBox_Replace.Enabled)
                {
                    this.textBox_Replace.SelectedText = gsText;
                }
                else
                {
                    this.textBox_Add.SelectedText = gsText;
                }
            }
            frmgs.Dispose();
        }
        /// <summary>
        /// Inserts the sequence token from frmAddOther as-is at the caret of the active text box;
        /// ReplaceXh expands it per row later.
        /// </summary>
        private void AddXh()
        {
            frmAddOther frmOther = new frmAddOther();
            frmOther.ShowDialog();
            if (frmOther.Xh != "")
            {
                if (this.textBox_Replace.Enabled)
                {
                    this.textBox_Replace.SelectedText = frmOther.Xh;
                }
                else
                {
                    this.textBox_Add.SelectedText = frmOther.Xh;
                }
            }
            frmOther.Dispose();
        }
        /// <summary>
        /// 处理序号
        /// </summary>
        /// <param name="theFlags"></param>
        /// <param name="txtValue"></param>
        /// <returns></returns>
        private string ReplaceXh(myRecord theFlags, string txtValue)
        {
            string xhText;
            int theStart, thePad;
            string xhValue;
            int commaPos, xhNum;
            foreach (String sf in theFlags.XhFields)
            {
                // Each token is reduced to "start,pad" by dropping "{xh," and "}". For "{xh,10,3}"
                // the third processed row (xh = 3) gives 10 + 3 - 1 = 12, padded to "012"; PadLeft
                // never shortens longer numbers.
                xhText = sf.Replace("{xh,", "");
                xhText = xhText.Replace("}", "");
                commaPos = xhText.IndexOf(',');
                theStart = Convert.ToInt32(xhText.Substring(0, commaPos));
                thePad = Convert.ToInt32(xhText.Substring(commaPos + 1));
                xhNum = theFlags.xh + theStart - 1;
                xhValue = xhNum.ToString().PadLeft(thePad, '0');
                txtValue = txtValue.Replace(sf, xhValue);
            }
            return txtValue;
        }
        #region 转换表内函数到数据库
        //运行脚本
        private string RunFunction(myRecord theFlags, string txtValue)
        {
            string ToFieldTxt;
            string sql;
            object value;
            // Each formula token loses its two-character markers at both ends and has its column
            // titles replaced with this row's values. It is then run as "Select <expression>" on
            // the shared command. The scalar's text replaces the token, and a null result removes
            // it.
            foreach (String sf in theFlags.ScriptTxts)
            {
                ToFieldTxt = sf.Substring(2, sf.Length - 4);
                ToFieldTxt = TitleToField(theFlags, ToFieldTxt);
                sql = "Select " + ToFieldTxt;
                value = FileDataClass.ExecuteScalar(sql, theFlags.cmd);
                if (value != null)
                {
                    txtValue = txtValue.Replace(sf, value.ToString());
                }
                else
                {
                    txtValue = txtValue.Replace(sf, "");
                }
            }
            // Sequence tokens outside formulas are expanded last, over the whole text.
            txtValue = this.ReplaceXh(theFlags, txtValue);
            return txtValue;
        }
        /// <summary>
        /// 将标题变成字段名
        /// </summary>
        /// <param name="theFlags"></param>
        /// <param name="txtValue"></param>
        /// <returns></returns>
        private string TitleToField(myRecord theFlags, string txtValue)
        {
            // Sequence tokens inside a formula become numbers first, so they take part in the SQL
            // expression.
            txtValue = this.ReplaceXh(theFlags, txtValue);
            List<string> masks = FuncRegClass.GetScriptTxts(txtValue, FuncRegClass.patternField);
            string colStr;
            string FieldName;
            string ColText;
            foreach (string sf in masks)
            {
                // The bracketed title is lowercased before lookup, as are the dictionary keys, so
                // a title matches whatever its case.
                colStr = sf.Substring(1, sf.Length - 2).ToLower();
                // A token whose title matches no column is left in the formula as it is.
                if (this.TitleNameDict.ContainsKey(colStr))
                {
                    FieldName = this.TitleNameDict[colStr].Code;
                    // FormattedValue is the text the grid displays; date columns instead pass the
                    // raw Value to JetDate.
                    ColText = theFlags.row.Cells[FieldName].FormattedValue.ToString();
                    if (this.TitleNameDict[colStr].ColType == "文本")
                    {
                        // Text values are quoted with embedded single quotes doubled, dates become
                        // Jet date literals, and integers go in bare. This makes the formula a valid
                        // expression for the OLE DB SELECT.
                        ColText = "'" + ColText.Replace("'", "''") + "'";
                    }
                    else if (this.TitleNameDict[colStr].ColType == "日期")
                    {
                        ColText = FileDataClass.JetDate(theFlags.row.Cells[FieldName].Value);
                    }
                    txtValue = txtValue.Replace(sf, ColText);
                }
            }
            return txtValue;
        }
        #endregion

        private void Exit_ToolStripButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Switches to replace mode. Together with Add_ToolStripMenuItem_Click it keeps one group
        /// box enabled, which ChangeColValue and the insert helpers read as the mode.
        /// </summary>
        private void Replace_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.Replace_ToolStripMenuItem.Checked)
            {
                this.Replace_ToolStripMenuItem.Checked = true;
                this.Add_ToolStripMenuItem.Checked = false;
                this.groupBox_Replace.Enabled = true;
                this.groupBox_Add.Enabled = false;
            }
        }

        private void Add_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.Add_ToolStripMenuItem.Checked)
            {
                this.Add_ToolStripMenuItem.Checked = true;
                this.Replace_ToolStripMenuItem.Checked = false;
                this.groupBox_Replace.Enabled = false;
                this.groupBox_Add.Enabled = true;
            }
        }

        /// <summary>
        /// The span spinners are editable only while span mode is selected; this handler fires both
        /// when the button becomes checked and when it is unchecked.
        /// </summary>
        private void radioButton_SelectTxt_CheckedChanged(object sender, EventArgs e)
        {
            this.numericUpDown_End.Enabled = this.radioButton_SelectTxt.Checked;
            this.numericUpDown_Start.Enabled = this.radioButton_SelectTxt.Checked;
        }

        /// <summary>
        /// The position spinner is editable only while insert-at-position is selected.
        /// </summary>
        private void radioButton_AddAfterNum_CheckedChanged(object sender, EventArgs e)
        {
            this.numericUpDown_AddNum.Enabled = this.radioButton_AddAfterNum.Checked;
        }

        /// <summary>
        /// Clearing the grid reference means theGrid must be assigned again before the form loads
        /// another time.
        /// </summary>
        private void frmReplace_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.theGrid = null;
        }

        /// <summary>
        /// Start greater than end is rejected only in span mode; in right-to-left mode both still
        /// count from the right, so start must not exceed end there either. After the edit, the
        /// entered texts are stored in FileDataClass so init restores them next time.
        /// </summary>
        private void OK_ToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.radioButton_SelectTxt.Checked && this.numericUpDown_Start.Value > this.numericUpDown_End.Value)
            {
                MessageBox.Show("文本选择的起始位置大于终止位置，无法继续！");
                return;
            }
            this.ChangeColValue();
            FileDataClass.LastAddTxt = this.textBox_Add.Text;
            FileDataClass.LastReplTxt = this.textBox_Replace.Text;
            this.Close();
        }

        private void AddFunction_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddFunction();
        }

        private void AddXh_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddXh();
        }
        #region 数据结构

        /// <summary>
        /// Per-run state handed to ReplaceTxt and AddTxt. As a struct each call receives a copy;
        /// the command and token lists are references shared by every copy, and xh advances only in
        /// ChangeColValue's copy.
        /// </summary>
        private struct myRecord
        {
            public DataGridViewRow row;
            public string colName;
            public List<string> ScriptTxts;
            public List<string> XhFields;
            public int xh;
            public OleDbCommand cmd;
        }
        #endregion
    }
}
