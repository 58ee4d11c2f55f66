using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;

namespace MelvaZo
{
	public partial class frmMain : Form
	{
		#region 窗体设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		internal System.Windows.Forms.ToolStrip ToolStrip1;
        private System.Windows.Forms.ToolStripButton FindToolStripButton;
        internal System.Windows.Forms.ToolStripButton toolStripButton_Histroy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripButton ExitToolStripButton;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton SelectDir_ToolStripButton;
        private exGrid exGrid1;
        private System.Windows.Forms.ToolStripButton ReName_ToolStripButton;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem ShowExt_ToolStripMenuItem;
        private ToolStripMenuItem ShowChildYn_ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripButton DelToolStripButton;
        private ToolStripButton Replace_ToolStripButton;
        private ToolStripMenuItem GridColsSet_ToolStripMenuItem;
        private ToolStripButton AddFiles_ToolStripButton;
        private ToolStripMenuItem AutoSaveYnToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripButton toolStripButton_Tip;
        private ToolStripTextBox SearchPattern_toolStripTextBox;
        private ToolStripStatusLabel CountInfo_ToolStripStatusLabel;
        private ToolStripStatusLabel ReNameInfo_ToolStripStatusLabel;
        private DataGridViewTextBoxColumn OldFileName;
        private DataGridViewTextBoxColumn Ext;
        private DataGridViewTextBoxColumn NewFileName;
        private DataGridViewTextBoxColumn result;
        private DataGridViewTextBoxColumn Other_int;
        private DataGridViewTextBoxColumn Other_Str;
        private DataGridViewTextBoxColumn ModiDate;
        private DataGridViewTextBoxColumn FileSize;
        private DataGridViewTextBoxColumn Path;
        internal ToolStripButton toolStripButton_Help;
        private System.ComponentModel.IContainer components = null;

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.SelectDir_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.AddFiles_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ReName_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.FindToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Replace_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.DelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.ShowExt_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ShowChildYn_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SearchPattern_toolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.AutoSaveYnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.GridColsSet_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_Histroy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Tip = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Help = new System.Windows.Forms.ToolStripButton();
            this.ExitToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.CountInfo_ToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ReNameInfo_ToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.exGrid1 = new MelvaZo.exGrid();
            this.OldFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Other_int = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Other_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModiDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.AutoSize = false;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SelectDir_ToolStripButton,
            this.AddFiles_ToolStripButton,
            this.ReName_ToolStripButton,
            this.FindToolStripButton,
            this.Replace_ToolStripButton,
            this.DelToolStripButton,
            this.toolStripDropDownButton1,
            this.toolStripButton_Histroy,
            this.toolStripSeparator2,
            this.toolStripButton_Tip,
            this.toolStripButton_Help,
            this.ExitToolStripButton});
            this.ToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(1025, 25);
            this.ToolStrip1.TabIndex = 13;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // SelectDir_ToolStripButton
            // 
            this.SelectDir_ToolStripButton.Image = global::MelvaZo.Properties.Resources.OPENFOLD;
            this.SelectDir_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SelectDir_ToolStripButton.Name = "SelectDir_ToolStripButton";
            this.SelectDir_ToolStripButton.Size = new System.Drawing.Size(76, 21);
            this.SelectDir_ToolStripButton.Text = "打开目录";
            this.SelectDir_ToolStripButton.ToolTipText = "添加目录下的文件";
            this.SelectDir_ToolStripButton.Click += new System.EventHandler(this.SelectDir_ToolStripButton_Click);
            // 
            // AddFiles_ToolStripButton
            // 
            this.AddFiles_ToolStripButton.Image = global::MelvaZo.Properties.Resources.add;
            this.AddFiles_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddFiles_ToolStripButton.Name = "AddFiles_ToolStripButton";
            this.AddFiles_ToolStripButton.Size = new System.Drawing.Size(76, 21);
            this.AddFiles_ToolStripButton.Text = "添加文件";
            this.AddFiles_ToolStripButton.ToolTipText = "添加指定的文件";
            this.AddFiles_ToolStripButton.Click += new System.EventHandler(this.AddFiles_ToolStripButton_Click);
            // 
            // ReName_ToolStripButton
            // 
            this.ReName_ToolStripButton.Image = global::MelvaZo.Properties.Resources.EditTableHS;
            this.ReName_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReName_ToolStripButton.Name = "ReName_ToolStripButton";
            this.ReName_ToolStripButton.Size = new System.Drawing.Size(76, 21);
            this.ReName_ToolStripButton.Text = "批量改名";
            this.ReName_ToolStripButton.ToolTipText = "批量将文件名改成新文件名";
            this.ReName_ToolStripButton.Click += new System.EventHandler(this.ReName_ToolStripButton_Click);
            // 
            // FindToolStripButton
            // 
            this.FindToolStripButton.Image = global::MelvaZo.Properties.Resources.FindHS;
            this.FindToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FindToolStripButton.Name = "FindToolStripButton";
            this.FindToolStripButton.Size = new System.Drawing.Size(52, 21);
            this.FindToolStripButton.Text = "查找";
            this.FindToolStripButton.Click += new System.EventHandler(this.FindToolStripButton_Click);
            // 
            // Replace_ToolStripButton
            // 
            this.Replace_ToolStripButton.Image = global::MelvaZo.Properties.Resources.Calendar_scheduleHS;
            this.Replace_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Replace_ToolStripButton.Name = "Replace_ToolStripButton";
            this.Replace_ToolStripButton.Size = new System.Drawing.Size(76, 21);
            this.Replace_ToolStripButton.Text = "文本操作";
            this.Replace_ToolStripButton.Click += new System.EventHandler(this.Replace_ToolStripButton_Click);
            // 
            // DelToolStripButton
            // 
            this.DelToolStripButton.Image = global::MelvaZo.Properties.Resources.Delete;
            this.DelToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelToolStripButton.Name = "DelToolStripButton";
            this.DelToolStripButton.Size = new System.Drawing.Size(64, 21);
            this.DelToolStripButton.Text = "删除行";
            this.DelToolStripButton.ToolTipText = "删除所选的行，不会删除文件";
            this.DelToolStripButton.Click += new System.EventHandler(this.DelToolStripButton_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShowExt_ToolStripMenuItem,
            this.ShowChildYn_ToolStripMenuItem,
            this.SearchPattern_toolStripTextBox,
            this.AutoSaveYnToolStripMenuItem,
            this.toolStripSeparator1,
            this.GridColsSet_ToolStripMenuItem});
            this.toolStripDropDownButton1.Image = global::MelvaZo.Properties.Resources.ArrangeSideBySideHS1;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(61, 21);
            this.toolStripDropDownButton1.Text = "设置";
            // 
            // ShowExt_ToolStripMenuItem
            // 
            this.ShowExt_ToolStripMenuItem.CheckOnClick = true;
            this.ShowExt_ToolStripMenuItem.Name = "ShowExt_ToolStripMenuItem";
            this.ShowExt_ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.ShowExt_ToolStripMenuItem.Text = "显示扩展名";
            this.ShowExt_ToolStripMenuItem.Click += new System.EventHandler(this.ShowExt_ToolStripMenuItem_Click);
            // 
            // ShowChildYn_ToolStripMenuItem
            // 
            this.ShowChildYn_ToolStripMenuItem.CheckOnClick = true;
            this.ShowChildYn_ToolStripMenuItem.Name = "ShowChildYn_ToolStripMenuItem";
            this.ShowChildYn_ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.ShowChildYn_ToolStripMenuItem.Text = "包含子文件夹文件";
            // 
            // SearchPattern_toolStripTextBox
            // 
            this.SearchPattern_toolStripTextBox.Name = "SearchPattern_toolStripTextBox";
            this.SearchPattern_toolStripTextBox.Size = new System.Drawing.Size(100, 23);
            this.SearchPattern_toolStripTextBox.Text = "*";
            this.SearchPattern_toolStripTextBox.ToolTipText = "搜索文件筛选字符串,默认全部文件(*)";
            // 
            // AutoSaveYnToolStripMenuItem
            // 
            this.AutoSaveYnToolStripMenuItem.Checked = true;
            this.AutoSaveYnToolStripMenuItem.CheckOnClick = true;
            this.AutoSaveYnToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AutoSaveYnToolStripMenuItem.Name = "AutoSaveYnToolStripMenuItem";
            this.AutoSaveYnToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.AutoSaveYnToolStripMenuItem.Text = "自动保存改名历史";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(169, 6);
            // 
            // GridColsSet_ToolStripMenuItem
            // 
            this.GridColsSet_ToolStripMenuItem.Name = "GridColsSet_ToolStripMenuItem";
            this.GridColsSet_ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.GridColsSet_ToolStripMenuItem.Text = "表格列显示设置";
            this.GridColsSet_ToolStripMenuItem.Click += new System.EventHandler(this.GridColsSet_ToolStripMenuItem_Click);
            // 
            // toolStripButton_Histroy
            // 
            this.toolStripButton_Histroy.Image = global::MelvaZo.Properties.Resources.Book_angleHS;
            this.toolStripButton_Histroy.Name = "toolStripButton_Histroy";
            this.toolStripButton_Histroy.Size = new System.Drawing.Size(76, 21);
            this.toolStripButton_Histroy.Text = "改名历史";
            this.toolStripButton_Histroy.Click += new System.EventHandler(this.toolStripButton_Histroy_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // toolStripButton_Tip
            // 
            this.toolStripButton_Tip.Image = global::MelvaZo.Properties.Resources.heart;
            this.toolStripButton_Tip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Tip.Name = "toolStripButton_Tip";
            this.toolStripButton_Tip.Size = new System.Drawing.Size(76, 21);
            this.toolStripButton_Tip.Text = "打赏作者";
            this.toolStripButton_Tip.ToolTipText = "给软件作者一点鼓励!";
            this.toolStripButton_Tip.Click += new System.EventHandler(this.toolStripButton_Tip_Click);
            // 
            // toolStripButton_Help
            // 
            this.toolStripButton_Help.Image = global::MelvaZo.Properties.Resources.HLP;
            this.toolStripButton_Help.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Help.Name = "toolStripButton_Help";
            this.toolStripButton_Help.Size = new System.Drawing.Size(52, 21);
            this.toolStripButton_Help.Text = "帮助";
            this.toolStripButton_Help.ToolTipText = "打开帮助文档";
            this.toolStripButton_Help.Click += new System.EventHandler(this.toolStripButton_Help_Click);
            // 
            // ExitToolStripButton
            // 
            this.ExitToolStripButton.Image = global::MelvaZo.Properties.Resources.exitPng;
            this.ExitToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExitToolStripButton.Name = "ExitToolStripButton";
            this.ExitToolStripButton.Size = new System.Drawing.Size(52, 21);
            this.ExitToolStripButton.Text = "退出";
            this.ExitToolStripButton.Click += new System.EventHandler(this.ExitToolStripButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CountInfo_ToolStripStatusLabel,
            this.ReNameInfo_ToolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 627);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1025, 22);
            this.statusStrip1.TabIndex = 15;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // CountInfo_ToolStripStatusLabel
            // 
            this.CountInfo_ToolStripStatusLabel.AutoSize = false;
            this.CountInfo_ToolStripStatusLabel.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.CountInfo_ToolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.CountInfo_ToolStripStatusLabel.Name = "CountInfo_ToolStripStatusLabel";
            this.CountInfo_ToolStripStatusLabel.Size = new System.Drawing.Size(300, 17);
            this.CountInfo_ToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ReNameInfo_ToolStripStatusLabel
            // 
            this.ReNameInfo_ToolStripStatusLabel.AutoSize = false;
            this.ReNameInfo_ToolStripStatusLabel.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.ReNameInfo_ToolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.ReNameInfo_ToolStripStatusLabel.Name = "ReNameInfo_ToolStripStatusLabel";
            this.ReNameInfo_ToolStripStatusLabel.Size = new System.Drawing.Size(400, 17);
            this.ReNameInfo_ToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exGrid1
            // 
            this.exGrid1.AllowUserToAddRows = false;
            this.exGrid1.AllowUserToDeleteRows = false;
            this.exGrid1.AllowUserToOrderColumns = true;
            this.exGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.exGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OldFileName,
            this.Ext,
            this.NewFileName,
            this.result,
            this.Other_int,
            this.Other_Str,
            this.ModiDate,
            this.FileSize,
            this.Path});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(178)))), ((int)(((byte)(202)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGrid1.DefaultCellStyle = dataGridViewCellStyle2;
            this.exGrid1.EnableHeadersVisualStyles = false;
            this.exGrid1.exCheckDataYn = false;
            this.exGrid1.ExDataView = null;
            this.exGrid1.ExFindColValues = null;
            this.exGrid1.ExFindDefColName = "";
            this.exGrid1.ExSortYn = true;
            this.exGrid1.Location = new System.Drawing.Point(0, 28);
            this.exGrid1.Name = "exGrid1";
            this.exGrid1.PasteCheckYn = true;
            this.exGrid1.PasteYn = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(178)))), ((int)(((byte)(202)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.exGrid1.RowTemplate.Height = 23;
            this.exGrid1.Size = new System.Drawing.Size(1025, 596);
            this.exGrid1.TabIndex = 16;
            this.exGrid1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGrid1_CellDoubleClick);
            this.exGrid1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.exGrid1_DataError);
            this.exGrid1.SelectionChanged += new System.EventHandler(this.exGrid1_SelectionChanged);
            // 
            // OldFileName
            // 
            this.OldFileName.HeaderText = "现文件名称";
            this.OldFileName.Name = "OldFileName";
            this.OldFileName.ReadOnly = true;
            this.OldFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OldFileName.Width = 200;
            // 
            // Ext
            // 
            this.Ext.HeaderText = "扩展名";
            this.Ext.Name = "Ext";
            this.Ext.ReadOnly = true;
            this.Ext.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Ext.Width = 70;
            // 
            // NewFileName
            // 
            this.NewFileName.HeaderText = "新文件名称";
            this.NewFileName.MaxInputLength = 255;
            this.NewFileName.Name = "NewFileName";
            this.NewFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NewFileName.Width = 200;
            // 
            // result
            // 
            this.result.HeaderText = "改名结果";
            this.result.Name = "result";
            this.result.ReadOnly = true;
            this.result.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.result.Width = 150;
            // 
            // Other_int
            // 
            this.Other_int.DataPropertyName = "Other_int";
            this.Other_int.HeaderText = "整数辅助列";
            this.Other_int.Name = "Other_int";
            this.Other_int.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Other_int.Visible = false;
            // 
            // Other_Str
            // 
            this.Other_Str.DataPropertyName = "Other_Str";
            this.Other_Str.HeaderText = "文本辅助列";
            this.Other_Str.Name = "Other_Str";
            this.Other_Str.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Other_Str.Visible = false;
            // 
            // ModiDate
            // 
            this.ModiDate.HeaderText = "修改日期";
            this.ModiDate.Name = "ModiDate";
            this.ModiDate.ReadOnly = true;
            this.ModiDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ModiDate.Width = 120;
            // 
            // FileSize
            // 
            this.FileSize.HeaderText = "文件大小(K)";
            this.FileSize.Name = "FileSize";
            this.FileSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FileSize.Visible = false;
            this.FileSize.Width = 120;
            // 
            // Path
            // 
            this.Path.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Path.HeaderText = "文件路径";
            this.Path.Name = "Path";
            this.Path.ReadOnly = true;
            this.Path.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1025, 649);
            this.Controls.Add(this.exGrid1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.ToolStrip1);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "奇阳文件批量改名";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
