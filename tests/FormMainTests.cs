using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EasyFetion;
using Xunit;

public class FormMainTests
{
    static readonly string IdPath = Path.Combine(Application.StartupPath, "id.txt");

    static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    static string ClickAndReadMessageBox(Form form)
    {
        string text = null;
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (box == null)
                return;
            text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Close();
        };
        timer.Start();
        Find<Button>(form, "btn发送信息").PerformClick();
        timer.Dispose();
        return text;
    }

    [Fact]
    public void StartShowsWindowWithIconAndNoFriendsWithoutIdFile()
    {
        File.Delete(IdPath);
        using (FormMain form = new FormMain())
        {
            form.Show();
            Assert.Equal("简易飞信 By norderex", form.Text);
            Assert.NotNull(form.Icon);
            ComboBox friends = Find<ComboBox>(form, "comboBox好友列表");
            Assert.False(friends.Enabled);
            Assert.Equal("对方号码：", friends.Text);
        }
    }

    [Fact]
    public void FriendsListFillsComboAndSelectingPutsNumber()
    {
        File.WriteAllText(IdPath, "13800138000|张三\n13912345678|Bob\n");
        try
        {
            using (FormMain form = new FormMain())
            {
                form.Show();
                ComboBox friends = Find<ComboBox>(form, "comboBox好友列表");
                Assert.Equal(new object[] { "张三", "Bob" }, friends.Items.Cast<object>());
                friends.SelectedIndex = 1;
                Assert.Equal("13912345678", Find<TextBox>(form, "txt接收信息的手机号").Text);
            }
        }
        finally
        {
            File.Delete(IdPath);
        }
    }

    [Fact]
    public void SendChecksRecipientAndMessage()
    {
        using (FormMain form = new FormMain())
        {
            form.Show();
            TextBox recipient = Find<TextBox>(form, "txt接收信息的手机号");
            TextBox message = Find<TextBox>(form, "txt要发送的内容");
            Assert.Equal("您要发送的手机号码不正确，请输入手机号码！", ClickAndReadMessageBox(form));
            recipient.Text = "13912345678";
            Assert.Equal("请输入要发送的信息内容！", ClickAndReadMessageBox(form));
            recipient.Text = "1391234";
            message.Text = "你好";
            Assert.Equal("您要发送的手机号码不正确，请输入11位手机号码！", ClickAndReadMessageBox(form));
        }
    }
}
