/*
 * Loads contacts from id.txt beside the executable into two parallel lists and the combo box,
 * fills the recipient from the chosen contact, and on send checks the fields before navigating the
 * embedded browser to a GET request carrying sender number, password, recipient and message as
 * query parameters. When that page finishes loading, its text is shown as the send result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EasyFetion
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Kept in step with name and the combo box items, so index i in each refers to the same
        /// line of id.txt.
        /// </summary>
        private List<string> id = new List<string>();
        private List<string> name = new List<string>();

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 读取本地id文件
        /// </summary>
        /// <param name="idpath"></param>
        private void readid(string idpath)
        {
            try
            {
                string[] strId;
                FileInfo fi = new FileInfo(idpath);
                FileStream fs = fi.Open(FileMode.Open);
                StreamReader sr = new StreamReader(fs, Encoding.Default);
                while (!sr.EndOfStream)
                {
                    string str = sr.ReadLine();
                    // Each line is read as number|name, so a line like 13800000000|Tom adds the
                    // number to id and Tom to name and to the combo box.
                    strId = str.Split('|');
                    id.Add(strId[0]);
                    name.Add(strId[1]);
                    this.comboBox好友列表.Items.Add(strId[1]);
                }
                fs.Close();
                sr.Close();
            }
            catch (Exception)
            {
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + @"\id.txt"))
            {
                readid(Application.StartupPath + @"\id.txt");
            }
            else
            {
                // Without id.txt the picker is disabled and its text serves as a prompt, so the
                // recipient can only be typed in.
                comboBox好友列表.Enabled = false;
                comboBox好友列表.Text = "对方号码：";
            }
        }

        private void comboBox好友列表_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox好友列表.SelectedIndex >= 0)
            {
                // The index maps straight into id because readid added combo items in the same
                // order as id.
                this.txt接收信息的手机号.Text = id[comboBox好友列表.SelectedIndex];
            }
        }

        private void btn发送信息_Click(object sender, EventArgs e)
        {
            if (this.txt接收信息的手机号.Text.Trim() != "")
            {
                if (this.txt要发送的内容.Text.Trim() != "")
                {
                    // Only the length is checked, so any 11 characters pass; the designer's
                    // MaxLength of 11 stops longer input.
                    if (this.txt接收信息的手机号.Text.Length == 11)
                    {
                        // Each value goes through Uri.EscapeDataString so that characters such as
                        // & or spaces in the message cannot split the query string.
                        webBrowser1.Navigate("https://sms.api.bz/fetion.php?username=" + Uri.EscapeDataString(this.txt自己的手机号码.Text) + "&password=" + Uri.EscapeDataString(this.txt飞信密码.Text) + "&sendto=" + Uri.EscapeDataString(this.txt接收信息的手机号.Text) + "&message=" + Uri.EscapeDataString(this.txt要发送的内容.Text));
                    }
                    else
                    {
                        MessageBox.Show("您要发送的手机号码不正确，请输入11位手机号码！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("请输入要发送的信息内容！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("您要发送的手机号码不正确，请输入手机号码！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Shows the raw text the service returned after the navigation completes.
            MessageBox.Show(webBrowser1.DocumentText, "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
