namespace MelvaZo
{
    partial class frmTip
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTip));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox_Wx = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pictureBox_zfb = new System.Windows.Forms.PictureBox();
            this.label_soft = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Email = new System.Windows.Forms.TextBox();
            this.label_Web = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Wx)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_zfb)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox_Wx);
            this.groupBox1.Location = new System.Drawing.Point(12, 110);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(231, 225);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "微信打赏";
            // 
            // pictureBox_Wx
            // 
            this.pictureBox_Wx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_Wx.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Wx.Image")));
            this.pictureBox_Wx.Location = new System.Drawing.Point(3, 17);
            this.pictureBox_Wx.Name = "pictureBox_Wx";
            this.pictureBox_Wx.Size = new System.Drawing.Size(225, 205);
            this.pictureBox_Wx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_Wx.TabIndex = 0;
            this.pictureBox_Wx.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pictureBox_zfb);
            this.groupBox2.Location = new System.Drawing.Point(268, 110);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(231, 225);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "支付宝";
            // 
            // pictureBox_zfb
            // 
            this.pictureBox_zfb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_zfb.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_zfb.Image")));
            this.pictureBox_zfb.Location = new System.Drawing.Point(3, 17);
            this.pictureBox_zfb.Name = "pictureBox_zfb";
            this.pictureBox_zfb.Size = new System.Drawing.Size(225, 205);
            this.pictureBox_zfb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_zfb.TabIndex = 1;
            this.pictureBox_zfb.TabStop = false;
            // 
            // label_soft
            // 
            this.label_soft.AutoSize = true;
            this.label_soft.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_soft.ForeColor = System.Drawing.Color.MediumBlue;
            this.label_soft.Location = new System.Drawing.Point(136, 9);
            this.label_soft.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_soft.Name = "label_soft";
            this.label_soft.Size = new System.Drawing.Size(202, 21);
            this.label_soft.TabIndex = 2;
            this.label_soft.Text = "生活不易，感谢您的鼓励！";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "网址:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "邮箱：";
            // 
            // textBox_Email
            // 
            this.textBox_Email.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Email.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Email.Location = new System.Drawing.Point(70, 82);
            this.textBox_Email.Name = "textBox_Email";
            this.textBox_Email.ReadOnly = true;
            this.textBox_Email.Size = new System.Drawing.Size(125, 19);
            this.textBox_Email.TabIndex = 13;
            this.textBox_Email.TabStop = false;
            this.textBox_Email.Text = "contact@filetool.example";
            this.textBox_Email.WordWrap = false;
            this.textBox_Email.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Email_KeyDown);
            // 
            // label_Web
            // 
            this.label_Web.AutoSize = true;
            this.label_Web.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_Web.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Web.ForeColor = System.Drawing.Color.Blue;
            this.label_Web.Location = new System.Drawing.Point(67, 49);
            this.label_Web.Name = "label_Web";
            this.label_Web.Size = new System.Drawing.Size(140, 20);
            this.label_Web.TabIndex = 14;
            this.label_Web.Text = "www.filetool.example";
            this.label_Web.Click += new System.EventHandler(this.label_Web_Click);
            this.label_Web.MouseLeave += new System.EventHandler(this.label_Web_MouseLeave);
            this.label_Web.MouseHover += new System.EventHandler(this.label_Web_MouseHover);
            // 
            // frmTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 344);
            this.Controls.Add(this.label_Web);
            this.Controls.Add(this.textBox_Email);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_soft);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打赏软件作者";
            this.Load += new System.EventHandler(this.frmTip_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTip_KeyDown);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Wx)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_zfb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox_Wx;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox_zfb;
        private System.Windows.Forms.Label label_soft;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_Email;
        private System.Windows.Forms.Label label_Web;
    }
}
