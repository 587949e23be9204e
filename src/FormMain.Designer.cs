namespace EasyFetion
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt自己的手机号码 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txt飞信密码 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txt接收信息的手机号 = new System.Windows.Forms.TextBox();
            this.comboBox好友列表 = new System.Windows.Forms.ComboBox();
            this.btn发送信息 = new System.Windows.Forms.Button();
            this.txt要发送的内容 = new System.Windows.Forms.TextBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt自己的手机号码);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(93, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "您的手机号码";
            // 
            // txt自己的手机号码
            // 
            this.txt自己的手机号码.Location = new System.Drawing.Point(6, 20);
            this.txt自己的手机号码.MaxLength = 11;
            this.txt自己的手机号码.Name = "txt自己的手机号码";
            this.txt自己的手机号码.Size = new System.Drawing.Size(80, 21);
            this.txt自己的手机号码.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txt飞信密码);
            this.groupBox2.Location = new System.Drawing.Point(111, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(169, 50);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "请输入您的飞信密码";
            // 
            // txt飞信密码
            // 
            this.txt飞信密码.Location = new System.Drawing.Point(6, 20);
            this.txt飞信密码.Name = "txt飞信密码";
            this.txt飞信密码.PasswordChar = '*';
            this.txt飞信密码.Size = new System.Drawing.Size(157, 21);
            this.txt飞信密码.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txt接收信息的手机号);
            this.groupBox3.Controls.Add(this.comboBox好友列表);
            this.groupBox3.Controls.Add(this.btn发送信息);
            this.groupBox3.Controls.Add(this.txt要发送的内容);
            this.groupBox3.Location = new System.Drawing.Point(12, 69);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(268, 185);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "请输入信息内容";
            // 
            // txt接收信息的手机号
            // 
            this.txt接收信息的手机号.Location = new System.Drawing.Point(99, 153);
            this.txt接收信息的手机号.MaxLength = 11;
            this.txt接收信息的手机号.Name = "txt接收信息的手机号";
            this.txt接收信息的手机号.Size = new System.Drawing.Size(82, 21);
            this.txt接收信息的手机号.TabIndex = 4;
            // 
            // comboBox好友列表
            // 
            this.comboBox好友列表.FormattingEnabled = true;
            this.comboBox好友列表.Location = new System.Drawing.Point(6, 154);
            this.comboBox好友列表.Name = "comboBox好友列表";
            this.comboBox好友列表.Size = new System.Drawing.Size(87, 20);
            this.comboBox好友列表.TabIndex = 3;
            this.comboBox好友列表.SelectedIndexChanged += new System.EventHandler(this.comboBox好友列表_SelectedIndexChanged);
            // 
            // btn发送信息
            // 
            this.btn发送信息.Location = new System.Drawing.Point(187, 152);
            this.btn发送信息.Name = "btn发送信息";
            this.btn发送信息.Size = new System.Drawing.Size(75, 23);
            this.btn发送信息.TabIndex = 5;
            this.btn发送信息.Text = "发送(&S)";
            this.btn发送信息.UseVisualStyleBackColor = true;
            this.btn发送信息.Click += new System.EventHandler(this.btn发送信息_Click);
            // 
            // txt要发送的内容
            // 
            this.txt要发送的内容.Location = new System.Drawing.Point(6, 20);
            this.txt要发送的内容.Multiline = true;
            this.txt要发送的内容.Name = "txt要发送的内容";
            this.txt要发送的内容.Size = new System.Drawing.Size(256, 126);
            this.txt要发送的内容.TabIndex = 2;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(12, 275);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(267, 52);
            this.webBrowser1.TabIndex = 2;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 264);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "简易飞信 By norderex";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt自己的手机号码;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txt飞信密码;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txt要发送的内容;
        private System.Windows.Forms.ComboBox comboBox好友列表;
        private System.Windows.Forms.Button btn发送信息;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.TextBox txt接收信息的手机号;
    }
}
