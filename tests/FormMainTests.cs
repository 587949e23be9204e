/*
 * Runs FormMain in-process and checks it through its named controls: the title and icon, the
 * friend list read from id.txt beside the executable, the send button's validation messages, and a
 * full send. Message boxes are read by a timer that polls for the modal form while PerformClick is
 * blocked, taking the text from the box's private msgbox_text field. The send test points the
 * default proxy at a local listener that acts as the HTTPS gateway. The listener answers the
 * CONNECT, completes TLS with a throwaway openssl certificate, and returns the request lines so
 * the query can be compared with the typed fields.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace EasyFetion.Tests
{
    public class FormMainTests
    {
        /// <summary>
        /// The form reads its friend list from this file, so each test that depends on the list
        /// creates or deletes it first.
        /// </summary>
        static readonly string IdPath = Path.Combine(Application.StartupPath, "id.txt");

        /// <summary>
        /// Searches nested controls too; a name that matches nothing makes the [0] index throw.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        static string ClickAndReadMessageBox(Form form)
        {
            string text = null;
            // This Windows Forms timer ticks on the UI thread, and the message box's modal loop
            // keeps dispatching those ticks, so the handler runs while PerformClick is still
            // blocked.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // The main form is not shown modally, so the first modal open form is the message
                // box; until it appears, the tick does nothing.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box == null)
                    return;
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            timer.Start();
            Find<Button>(form, "btn发送信息").PerformClick();
            // If the click showed no box, PerformClick has already returned, the timer never fired
            // usefully, and null is returned.
            timer.Dispose();
            return text;
        }

        static string ReadRequestHead(StreamReader reader)
        {
            // Returns only the request line, then discards header lines up to the blank line that
            // ends the head.
            string requestLine = reader.ReadLine();
            while (reader.ReadLine() != "") { }
            return requestLine;
        }

        static X509Certificate2 GatewayCertificate()
        {
            // Makes a self-signed certificate for the gateway's host name and pipes the key and
            // certificate straight into a PKCS#12 export with an empty password, which the
            // constructor below supplies.
            Process openssl = Process.Start(new ProcessStartInfo("sh", "-c \"openssl req -x509 -newkey rsa:2048 -nodes -subj /CN=sms.api.bz -keyout - 2>/dev/null"
                + " | openssl pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -passout pass:\"")
                { RedirectStandardOutput = true, UseShellExecute = false });
            MemoryStream pfx = new MemoryStream();
            openssl.StandardOutput.BaseStream.CopyTo(pfx);
            return new X509Certificate2(pfx.ToArray(), "");
        }

        [Fact]
        public void StartShowsWindowWithIconAndNoFriendsWithoutIdFile()
        {
            // Deleting a missing file is not an error, so this also covers a fresh run.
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
            // Each line is "number|name"; the combo lists the names in file order, and choosing
            // index 1 must put Bob's number into the recipient box.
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
                // The checks run in a fixed order: an empty recipient comes first, then an empty
                // message, then a number that is not 11 digits (the 7-digit "1391234" here).
                Assert.Equal("您要发送的手机号码不正确，请输入手机号码！", ClickAndReadMessageBox(form));
                recipient.Text = "13912345678";
                Assert.Equal("请输入要发送的信息内容！", ClickAndReadMessageBox(form));
                recipient.Text = "1391234";
                message.Text = "你好";
                Assert.Equal("您要发送的手机号码不正确，请输入11位手机号码！", ClickAndReadMessageBox(form));
            }
        }

        [Fact]
        public async Task SendNavigatesToGatewayAndShowsItsAnswer()
        {
            // Set before the form is built so the browser control loads the stub engine, which
            // fetches the page instead of rendering it.
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
            // Port 0 lets the system choose a free port, read back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The stub's WebClient uses the default proxy, so the HTTPS request arrives here as a
            // CONNECT followed by a TLS tunnel.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            X509Certificate2 certificate = GatewayCertificate();
            ServicePointManager.ServerCertificateValidationCallback = (sender, served, chain, errors) =>
                errors == SslPolicyErrors.RemoteCertificateChainErrors && served.GetCertHashString() == certificate.GetCertHashString();
            Task<string[]> gateway = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    client.ReceiveTimeout = 10000;
                    // The client sends nothing after the CONNECT head until it gets the 200, so
                    // this reader's buffering cannot swallow TLS bytes.
                    string connectLine = ReadRequestHead(new StreamReader(client.GetStream()));
                    byte[] established = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\n\r\n");
                    client.GetStream().Write(established, 0, established.Length);
                    using (SslStream tls = new SslStream(client.GetStream()))
                    {
                        tls.AuthenticateAsServer(certificate);
                        string requestLine = ReadRequestHead(new StreamReader(tls));
                        StreamWriter writer = new StreamWriter(tls);
                        // The assertion below expects the message box to show exactly this body.
                        writer.Write("HTTP/1.0 200 OK\r\nContent-Type: text/plain; charset=utf-8\r\n\r\n已发送给 13912345678");
                        writer.Flush();
                        return new[] { connectLine, requestLine };
                    }
                }
            });
            using (FormMain form = new FormMain())
            {
                form.Show();
                Find<TextBox>(form, "txt自己的手机号码").Text = "13800138000";
                Find<TextBox>(form, "txt飞信密码").Text = "p@ss word";
                Find<TextBox>(form, "txt接收信息的手机号").Text = "13912345678";
                Find<TextBox>(form, "txt要发送的内容").Text = "晚上7点 & 见";
                Assert.Equal("已发送给 13912345678", ClickAndReadMessageBox(form));
            }
            // Stopped only after the form is disposed, because the gateway task must first accept
            // the connection.
            listener.Stop();
            string[] lines = await gateway;
            Assert.Equal("CONNECT sms.api.bz:443 HTTP/1.1", lines[0]);
            // The request line looks like "GET /fetion.php?query HTTP/1.1". The message "晚上7点 & 见"
            // contains a space and an ampersand, so these splits yield exactly four fields only if
            // both arrive percent-encoded; unescaping each field must then give back the typed
            // text.
            string[] target = lines[1].Split(' ')[1].Split('?');
            Assert.Equal("/fetion.php", target[0]);
            Assert.Equal(new[] { "username=13800138000", "password=p@ss word", "sendto=13912345678", "message=晚上7点 & 见" },
                target[1].Split('&').Select(Uri.UnescapeDataString));
        }
    }
}
