namespace MelvaZo
{
    partial class errListForm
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
            this.textBox_Err = new System.Windows.Forms.TextBox();
            this.Close_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox_Err
            // 
            this.textBox_Err.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Err.Location = new System.Drawing.Point(12, 12);
            this.textBox_Err.Multiline = true;
            this.textBox_Err.Name = "textBox_Err";
            this.textBox_Err.ReadOnly = true;
            this.textBox_Err.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Err.Size = new System.Drawing.Size(560, 300);
            this.textBox_Err.TabIndex = 0;
            this.textBox_Err.WordWrap = false;
            // 
            // Close_button
            // 
            this.Close_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Close_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close_button.Location = new System.Drawing.Point(487, 322);
            this.Close_button.Name = "Close_button";
            this.Close_button.Size = new System.Drawing.Size(85, 28);
            this.Close_button.TabIndex = 1;
            this.Close_button.Text = "关闭(&C)";
            this.Close_button.UseVisualStyleBackColor = true;
            // 
            // errListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Close_button;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.Close_button);
            this.Controls.Add(this.textBox_Err);
            this.MinimizeBox = false;
            this.Name = "errListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "错误信息";
            this.Load += new System.EventHandler(this.errListForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox textBox_Err;
        private System.Windows.Forms.Button Close_button;
    }
}
