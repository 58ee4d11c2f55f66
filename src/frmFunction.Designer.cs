namespace MelvaZo
{
    partial class frmFunction
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox_gsTxt = new System.Windows.Forms.TextBox();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.VerifyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.AddXh_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.OKToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.CancelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.FuncGrid = new System.Windows.Forms.DataGridView();
            this.funcName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.help = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBox_Help = new System.Windows.Forms.TextBox();
            this.comboBox_Cols = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DataTypeLabel = new System.Windows.Forms.Label();
            this.AddFieldbutton = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.ToolStrip1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FuncGrid)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox_gsTxt);
            this.groupBox2.Location = new System.Drawing.Point(2, 37);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(457, 116);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "公式文本";
            // 
            // textBox_gsTxt
            // 
            this.textBox_gsTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_gsTxt.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_gsTxt.Location = new System.Drawing.Point(3, 17);
            this.textBox_gsTxt.Multiline = true;
            this.textBox_gsTxt.Name = "textBox_gsTxt";
            this.textBox_gsTxt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_gsTxt.Size = new System.Drawing.Size(451, 96);
            this.textBox_gsTxt.TabIndex = 1;
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.AutoSize = false;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VerifyToolStripButton,
            this.AddXh_toolStripButton,
            this.toolStripSeparator1,
            this.OKToolStripButton,
            this.CancelToolStripButton});
            this.ToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(459, 25);
            this.ToolStrip1.TabIndex = 14;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // VerifyToolStripButton
            // 
            this.VerifyToolStripButton.Image = global::MelvaZo.Properties.Resources.Calendar_scheduleHS;
            this.VerifyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.VerifyToolStripButton.Name = "VerifyToolStripButton";
            this.VerifyToolStripButton.Size = new System.Drawing.Size(92, 21);
            this.VerifyToolStripButton.Text = "校验公式(&V)";
            this.VerifyToolStripButton.Click += new System.EventHandler(this.VerifyToolStripButton_Click);
            // 
            // AddXh_toolStripButton
            // 
            this.AddXh_toolStripButton.Image = global::MelvaZo.Properties.Resources.@add;
            this.AddXh_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddXh_toolStripButton.Name = "AddXh_toolStripButton";
            this.AddXh_toolStripButton.Size = new System.Drawing.Size(88, 21);
            this.AddXh_toolStripButton.Text = "插入序号(&I)";
            this.AddXh_toolStripButton.Click += new System.EventHandler(this.AddXh_toolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // OKToolStripButton
            // 
            this.OKToolStripButton.Image = global::MelvaZo.Properties.Resources.document;
            this.OKToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OKToolStripButton.Name = "OKToolStripButton";
            this.OKToolStripButton.Size = new System.Drawing.Size(70, 21);
            this.OKToolStripButton.Text = "确定(&O)";
            this.OKToolStripButton.Click += new System.EventHandler(this.OKToolStripButton_Click);
            // 
            // CancelToolStripButton
            // 
            this.CancelToolStripButton.Image = global::MelvaZo.Properties.Resources.exitPng;
            this.CancelToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CancelToolStripButton.Name = "CancelToolStripButton";
            this.CancelToolStripButton.Size = new System.Drawing.Size(68, 21);
            this.CancelToolStripButton.Text = "取消(&C)";
            this.CancelToolStripButton.Click += new System.EventHandler(this.CancelToolStripButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.FuncGrid);
            this.groupBox3.Location = new System.Drawing.Point(5, 159);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(265, 176);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "选择函数";
            // 
            // FuncGrid
            // 
            this.FuncGrid.AllowUserToAddRows = false;
            this.FuncGrid.AllowUserToDeleteRows = false;
            this.FuncGrid.AllowUserToOrderColumns = true;
            this.FuncGrid.AllowUserToResizeRows = false;
            this.FuncGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FuncGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.funcName,
            this.title,
            this.help});
            this.FuncGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FuncGrid.Location = new System.Drawing.Point(3, 17);
            this.FuncGrid.Name = "FuncGrid";
            this.FuncGrid.ReadOnly = true;
            this.FuncGrid.RowHeadersVisible = false;
            this.FuncGrid.RowTemplate.Height = 23;
            this.FuncGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.FuncGrid.Size = new System.Drawing.Size(259, 156);
            this.FuncGrid.TabIndex = 1;
            this.FuncGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.FuncGrid_CellContentClick);
            this.FuncGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.FuncGrid_CellDoubleClick);
            this.FuncGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.FuncGrid_RowEnter);
            // 
            // funcName
            // 
            this.funcName.DataPropertyName = "funcName";
            this.funcName.HeaderText = "函数名称";
            this.funcName.Name = "funcName";
            this.funcName.ReadOnly = true;
            this.funcName.Width = 80;
            // 
            // title
            // 
            this.title.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.title.DataPropertyName = "title";
            this.title.HeaderText = "函数简介";
            this.title.Name = "title";
            this.title.ReadOnly = true;
            // 
            // help
            // 
            this.help.DataPropertyName = "help";
            this.help.HeaderText = "帮助";
            this.help.Name = "help";
            this.help.ReadOnly = true;
            this.help.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBox_Help);
            this.groupBox4.Location = new System.Drawing.Point(273, 159);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(180, 176);
            this.groupBox4.TabIndex = 17;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "帮助";
            // 
            // textBox_Help
            // 
            this.textBox_Help.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Help.Location = new System.Drawing.Point(3, 17);
            this.textBox_Help.Multiline = true;
            this.textBox_Help.Name = "textBox_Help";
            this.textBox_Help.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Help.Size = new System.Drawing.Size(174, 156);
            this.textBox_Help.TabIndex = 0;
            // 
            // comboBox_Cols
            // 
            this.comboBox_Cols.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Cols.FormattingEnabled = true;
            this.comboBox_Cols.Location = new System.Drawing.Point(99, 344);
            this.comboBox_Cols.Name = "comboBox_Cols";
            this.comboBox_Cols.Size = new System.Drawing.Size(168, 20);
            this.comboBox_Cols.TabIndex = 19;
            this.comboBox_Cols.SelectedIndexChanged += new System.EventHandler(this.comboBox_Cols_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(273, 352);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 20;
            this.label2.Text = "数据类型:";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // DataTypeLabel
            // 
            this.DataTypeLabel.AutoSize = true;
            this.DataTypeLabel.Location = new System.Drawing.Point(338, 352);
            this.DataTypeLabel.Name = "DataTypeLabel";
            this.DataTypeLabel.Size = new System.Drawing.Size(41, 12);
            this.DataTypeLabel.TabIndex = 21;
            this.DataTypeLabel.Text = "文本型";
            this.DataTypeLabel.Click += new System.EventHandler(this.DataTypeLabel_Click);
            // 
            // AddFieldbutton
            // 
            this.AddFieldbutton.Location = new System.Drawing.Point(12, 342);
            this.AddFieldbutton.Name = "AddFieldbutton";
            this.AddFieldbutton.Size = new System.Drawing.Size(81, 22);
            this.AddFieldbutton.TabIndex = 22;
            this.AddFieldbutton.Text = "添加字段(&A)";
            this.AddFieldbutton.UseVisualStyleBackColor = true;
            this.AddFieldbutton.Click += new System.EventHandler(this.AddFieldbutton_Click);
            // 
            // frmFunction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 373);
            this.Controls.Add(this.AddFieldbutton);
            this.Controls.Add(this.DataTypeLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox_Cols);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.groupBox2);
            this.Name = "frmFunction";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "公式函数";
            this.Load += new System.EventHandler(this.frmFunction_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FuncGrid)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBox_gsTxt;
        internal System.Windows.Forms.ToolStrip ToolStrip1;
        internal System.Windows.Forms.ToolStripButton VerifyToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripButton OKToolStripButton;
        internal System.Windows.Forms.ToolStripButton CancelToolStripButton;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView FuncGrid;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBox_Help;
        private System.Windows.Forms.ComboBox comboBox_Cols;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label DataTypeLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn funcName;
        private System.Windows.Forms.DataGridViewTextBoxColumn title;
        private System.Windows.Forms.DataGridViewTextBoxColumn help;
        private System.Windows.Forms.Button AddFieldbutton;
        internal System.Windows.Forms.ToolStripButton AddXh_toolStripButton;
    }
}
