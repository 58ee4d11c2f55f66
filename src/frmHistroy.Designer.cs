namespace MelvaZo
{
    partial class frmHistroy
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.DateToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.DelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Restore_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Exit_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.exGrid1 = new MelvaZo.exGrid();
            this.ReNameDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OldFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dir = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabel1.Text = "改名日期";
            // 
            // DateToolStripComboBox
            // 
            this.DateToolStripComboBox.AutoSize = false;
            this.DateToolStripComboBox.DropDownHeight = 160;
            this.DateToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DateToolStripComboBox.DropDownWidth = 120;
            this.DateToolStripComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.DateToolStripComboBox.IntegralHeight = false;
            this.DateToolStripComboBox.Name = "DateToolStripComboBox";
            this.DateToolStripComboBox.Size = new System.Drawing.Size(100, 25);
            this.DateToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.DateToolStripComboBox_SelectedIndexChanged);
            // 
            // DelToolStripButton
            // 
            this.DelToolStripButton.Image = global::MelvaZo.Properties.Resources.Book_angleHS;
            this.DelToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelToolStripButton.Name = "DelToolStripButton";
            this.DelToolStripButton.Size = new System.Drawing.Size(76, 21);
            this.DelToolStripButton.Text = "删除历史";
            this.DelToolStripButton.ToolTipText = "删除所选的行，不会删除文件";
            this.DelToolStripButton.Click += new System.EventHandler(this.DelToolStripButton_Click);
            // 
            // Restore_toolStripButton
            // 
            this.Restore_toolStripButton.Image = global::MelvaZo.Properties.Resources.EditTableHS;
            this.Restore_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Restore_toolStripButton.Name = "Restore_toolStripButton";
            this.Restore_toolStripButton.Size = new System.Drawing.Size(76, 21);
            this.Restore_toolStripButton.Text = "恢复原名";
            this.Restore_toolStripButton.ToolTipText = "删除所选的行，不会删除文件";
            this.Restore_toolStripButton.Click += new System.EventHandler(this.Restore_toolStripButton_Click);
            // 
            // Exit_ToolStripButton
            // 
            this.Exit_ToolStripButton.Image = global::MelvaZo.Properties.Resources.exitPng;
            this.Exit_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Exit_ToolStripButton.Name = "Exit_ToolStripButton";
            this.Exit_ToolStripButton.Size = new System.Drawing.Size(68, 21);
            this.Exit_ToolStripButton.Text = "退出(&X)";
            this.Exit_ToolStripButton.Click += new System.EventHandler(this.Exit_ToolStripButton_Click);
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.AutoSize = false;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.DateToolStripComboBox,
            this.DelToolStripButton,
            this.Restore_toolStripButton,
            this.Exit_ToolStripButton});
            this.ToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(869, 25);
            this.ToolStrip1.TabIndex = 18;
            this.ToolStrip1.Text = "ToolStrip1";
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
            this.ReNameDate,
            this.OldFileName,
            this.NewFileName,
            this.dir});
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
            this.exGrid1.ExFindDefColName = "OldFileName";
            this.exGrid1.ExSortYn = true;
            this.exGrid1.Location = new System.Drawing.Point(2, 30);
            this.exGrid1.Name = "exGrid1";
            this.exGrid1.PasteCheckYn = true;
            this.exGrid1.PasteYn = true;
            this.exGrid1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(178)))), ((int)(((byte)(202)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.exGrid1.RowTemplate.Height = 23;
            this.exGrid1.Size = new System.Drawing.Size(867, 503);
            this.exGrid1.TabIndex = 17;
            this.exGrid1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGrid1_CellDoubleClick);
            // 
            // ReNameDate
            // 
            this.ReNameDate.DataPropertyName = "ReNameDate";
            this.ReNameDate.HeaderText = "修改日期";
            this.ReNameDate.Name = "ReNameDate";
            this.ReNameDate.ReadOnly = true;
            this.ReNameDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ReNameDate.Width = 150;
            // 
            // OldFileName
            // 
            this.OldFileName.DataPropertyName = "OldFileName";
            this.OldFileName.HeaderText = "原文件名称";
            this.OldFileName.Name = "OldFileName";
            this.OldFileName.ReadOnly = true;
            this.OldFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OldFileName.Width = 150;
            // 
            // NewFileName
            // 
            this.NewFileName.DataPropertyName = "NewFileName";
            this.NewFileName.HeaderText = "现文件名称";
            this.NewFileName.Name = "NewFileName";
            this.NewFileName.ReadOnly = true;
            this.NewFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NewFileName.Width = 150;
            // 
            // dir
            // 
            this.dir.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dir.DataPropertyName = "dir";
            this.dir.HeaderText = "文件路径";
            this.dir.Name = "dir";
            this.dir.ReadOnly = true;
            this.dir.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frmHistroy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 534);
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.exGrid1);
            this.Name = "frmHistroy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "改名历史";
            this.Load += new System.EventHandler(this.frmHistroy_Load);
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private exGrid exGrid1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox DateToolStripComboBox;
        internal System.Windows.Forms.ToolStripButton DelToolStripButton;
        internal System.Windows.Forms.ToolStripButton Restore_toolStripButton;
        private System.Windows.Forms.ToolStripButton Exit_ToolStripButton;
        internal System.Windows.Forms.ToolStrip ToolStrip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReNameDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn OldFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn NewFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dir;
    }
}
