using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RemoteDesktopAgent.Stubs;
using Xunit;

namespace RemoteDesktopAgent.Tests
{
    // The form as Program starts it, its settings (App.config) pointing at the update service stand-in
    // and at a listener of the test's own in the proxy server's place.
    public class MainFormTests : IDisposable
    {
        private static readonly TcpListener m_Listener = StartListener();
        private readonly string m_Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        private readonly UpdateService m_UpdateService;
        private MainForm m_Form;
        private TcpClient m_Client;
        private BinaryReader m_Reader;
        private BinaryWriter m_Writer;
        private byte[] m_Data;

        public MainFormTests()
        {
            m_UpdateService = new UpdateService(8731, m_Folder);
        }

        public void Dispose()
        {
            if (m_Form != null)
            {
                Thread updateCheck = (Thread)typeof(MainForm).GetField("m_CheckForUpdatesThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_Form);
                WaitFor(() => !updateCheck.IsAlive);
                m_Form.Close();
            }
            m_Client?.Close();
            m_UpdateService.Stop();
            Directory.Delete(m_Folder, true);
        }

        [Fact]
        public void UpdateCheck_NewerPackage_AsksToUpdate()
        {
            File.WriteAllBytes(Path.Combine(m_Folder, "RemoteDesktopAgent_1.2.0.0.zip"), new byte[0]);
            Func<bool> asked = OnDialog("Actualizare program", dialog => dialog.Close());
            ShowForm();
            WaitFor(asked);
        }

        [Fact]
        public void UpdateCheck_ServiceUnreachable_ShowsError()
        {
            m_UpdateService.Stop();
            Func<bool> shown = OnDialog("Eroare", dialog => dialog.Close());
            ShowForm();
            WaitFor(shown);
        }

        [Fact]
        public void UpdateCheck_AsksOverTlsOnly()
        {
            m_UpdateService.Stop();
            TcpListener service = new TcpListener(IPAddress.Loopback, 8731);
            service.Start();
            Func<bool> shown = OnDialog("Eroare", dialog => dialog.Close());
            ShowForm();
            WaitFor(() => service.Pending());
            using (TcpClient request = service.AcceptTcpClient())
            {
                Assert.Equal(0x16, request.GetStream().ReadByte()); // a TLS handshake, not a plain "POST"
            }
            service.Stop();
            WaitFor(shown);
        }

        [Fact]
        public void StartStop_ConnectsAndDisconnects()
        {
            StartAgent();
            Assert.Equal(Environment.MachineName, Find<TextBox>("tbStationID").Text);
            Find<Button>("btnStartStop").PerformClick();
            Assert.Equal("", Find<TextBox>("tbStationID").Text);
            Assert.Throws<EndOfStreamException>(() => m_Reader.ReadString());
            StartAgent();
        }

        [Fact]
        public void SessionStatus_FollowsConnectedAgents()
        {
            StartAgent();
            Send("AGENTS|Ion;Maria");
            WaitFor(() => Find<Label>("lbActiveConnectionFlag").Text == "Exista o conexiune activa." && Find<TextBox>("tbConnectedCallCenterAgents").Text == "Ion, Maria, ");
            Send("AGENTS|");
            WaitFor(() => Find<Label>("lbActiveConnectionFlag").Text == "-" && Find<TextBox>("tbConnectedCallCenterAgents").Text == "");
            Send("AGENTS|Ion");
            WaitFor(() => Find<Label>("lbActiveConnectionFlag").Text != "-");
            m_Client.Close();
            WaitFor(() => Find<Label>("lbActiveConnectionFlag").Text == "-" && Find<RichTextBox>("rtbConnectionHistory").Text.Contains("Eroare conexiune server"));
        }

        [Fact]
        public void Screen_FullFrameThenChangedRectangle()
        {
            Find<CheckBox>("ckLogSentFrames").Checked = true;
            StartAgent();
            Send("AGENTS|Ion");
            Assert.Equal("FRAME|1|0|0", Read("FRAME"));
            Assert.Equal(Screen.PrimaryScreen.Bounds.Size, Image.FromStream(new MemoryStream(m_Data)).Size);
            using (Form square = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(20, 500), Size = new Size(60, 60), BackColor = Color.Red, FormBorderStyle = FormBorderStyle.None })
            {
                square.Show();
                Rectangle changed;
                do
                {
                    string[] frame = Read("FRAME|0").Split('|');
                    changed = new Rectangle(new Point(int.Parse(frame[2]), int.Parse(frame[3])), Image.FromStream(new MemoryStream(m_Data)).Size);
                }
                while (!changed.Contains(square.Bounds));
                Assert.NotEqual(Screen.PrimaryScreen.Bounds.Size, changed.Size);
            }
            Send("REFRESH");
            Assert.Equal("FRAME|1|0|0", Read("FRAME|1"));
            WaitFor(() => Find<RichTextBox>("rtbSentFrames").Text.Contains("Frame full") && Find<RichTextBox>("rtbSentFrames").Text.Contains("Frame partial"));
        }

        [Fact]
        public void RemoteInput_MovesPointerAndLogsCommand()
        {
            Find<CheckBox>("ckLogReceivedCmds").Checked = true;
            StartAgent();
            Send("MOUSEMOVE|10|20");
            WaitFor(() => Cursor.Position == new Point(10, 20) && Find<RichTextBox>("rtbReceivedCmds").Text.Contains("MOUSEMOVE|10|20"));
        }

        [Fact]
        public void Files_MoveBothWaysAndReportErrors()
        {
            string path = Path.Combine(m_Folder, "primit.txt");
            StartAgent();
            Send("PUTFILE|" + path, Encoding.ASCII.GetBytes("continut"));
            WaitFor(() => Find<RichTextBox>("rtbConnectionHistory").Text.Contains("Fisier primit: " + path));
            Assert.Equal("continut", File.ReadAllText(path));
            Send("GETFILE|" + path);
            Assert.Equal("FILE|" + path, Read("FILE"));
            Assert.Equal("continut", Encoding.ASCII.GetString(m_Data));
            Send("GETFILE|" + path + ".lipsa");
            WaitFor(() => Find<RichTextBox>("rtbConnectionHistory").Text.Contains("Eroare la trimiterea fisierului " + path + ".lipsa"));
        }

        [Fact]
        public void SqlConnections_SavedInDialogAreSent()
        {
            StartAgent();
            Func<bool> saved = OnDialog("Configurare conexiuni SQL", dialog =>
            {
                DataGridView connections = (DataGridView)dialog.Controls.Find("dgvConnections", true)[0];
                connections.Rows.Clear();
                connections.Rows.Add("Vanzari", "Server=.;Database=Vanzari");
                connections.Rows.Add("Clienti", "Server=.;Database=Clienti");
                ((Button)dialog.Controls.Find("btnSave", true)[0]).PerformClick();
            });
            Find<Button>("btnSQLConnectionsSetup").PerformClick();
            WaitFor(saved);
            Assert.Equal("SQLCONNECTIONS|Vanzari;Clienti", Read("SQLCONNECTIONS"));
            File.Delete(SQLConnectionSetup.CONNECTIONS_FILE);
        }

        [Fact]
        public void HttpProxy_ConnectsWithConnectRequest()
        {
            IWebProxy systemProxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Agent.SERVER_PORT);
            try
            {
                foreach (string answer in new[] { "HTTP/1.1 403 Forbidden", "HTTP/1.1 200 Connection established" })
                {
                    string report = null;
                    Agent agent = new Agent { ProxyServerIPAddr = "callcenter.invalid" };
                    agent.OnFileTransfer += (sender, e) => report = e.Message;
                    agent.StartAgentThread();
                    agent.UseTcpDirectConnection = false;
                    agent.StartTcpClient();
                    Accept();
                    StreamReader request = new StreamReader(m_Client.GetStream(), Encoding.ASCII);
                    Assert.Equal("CONNECT callcenter.invalid:" + Agent.SERVER_PORT + " HTTP/1.1", request.ReadLine());
                    while (request.ReadLine() != "") { }
                    m_Client.GetStream().Write(Encoding.ASCII.GetBytes(answer + "\r\n\r\n"), 0, answer.Length + 4);
                    WaitFor(() => report != null);
                    Assert.Contains(answer.Contains("200") ? "Conectat" : "Proxy-ul a refuzat conexiunea", report);
                    agent.StopAgentThread();
                }
            }
            finally
            {
                WebRequest.DefaultWebProxy = systemProxy;
            }
        }

        #region Helpers
        private static TcpListener StartListener()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, Agent.SERVER_PORT);
            listener.Start();
            return listener;
        }

        private void ShowForm()
        {
            m_Form = new MainForm();
            m_Form.Show();
        }

        // Starts the agent as a user does, with Debug selected, and takes its connection.
        private void StartAgent()
        {
            Find<RadioButton>("radioBtnDebug").Checked = true;
            Find<Button>("btnStartStop").PerformClick();
            Accept();
            m_Reader = new BinaryReader(m_Client.GetStream());
            m_Writer = new BinaryWriter(m_Client.GetStream());
            Assert.Equal("STATION|" + Environment.MachineName, Read("STATION"));
            Assert.StartsWith("SQLCONNECTIONS|", Read("SQLCONNECTIONS"));
        }

        private void Accept()
        {
            WaitFor(() => m_Listener.Pending());
            m_Client = m_Listener.AcceptTcpClient();
            m_Client.ReceiveTimeout = 10000;
        }

        private T Find<T>(string name) where T : Control
        {
            if (m_Form == null)
            {
                ShowForm();
            }
            return (T)m_Form.Controls.Find(name, true)[0];
        }

        private void Send(string message, byte[] data = null)
        {
            m_Writer.Write(message);
            if (data != null)
            {
                m_Writer.Write(data.Length);
                m_Writer.Write(data);
            }
            m_Writer.Flush();
        }

        // The next message that starts with prefix, skipping others; its bytes go to m_Data.
        private string Read(string prefix)
        {
            while (true)
            {
                WaitFor(() => m_Client.Available > 0);
                string message = m_Reader.ReadString();
                m_Data = message.StartsWith("FRAME|") || message.StartsWith("FILE|") ? m_Reader.ReadBytes(m_Reader.ReadInt32()) : null;
                if (message.StartsWith(prefix))
                {
                    return message;
                }
            }
        }

        // Runs the form's messages, modal boxes included, until the condition holds.
        private static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        // Hands the dialog with that title to answer, on its own thread, once it opens.
        private static Func<bool> OnDialog(string title, Action<Form> answer)
        {
            bool answered = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == title);
                if (dialog != null)
                {
                    timer.Stop();
                    dialog.Invoke((MethodInvoker)(() => answer(dialog)));
                    answered = true;
                }
            };
            timer.Start();
            return () => answered;
        }
        #endregion
    }
}
