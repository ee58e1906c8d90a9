using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Ionic.Zip;
using System.Runtime.InteropServices;
using System.Net;
using System.ServiceModel;
using System.Drawing.Imaging;
using System.Configuration;

namespace RemoteDesktopAgent
{
    public partial class MainForm : Form
    {
        #region Variables and constants
        private static readonly string DEBUG_IP = ConfigurationManager.AppSettings["DebugIP"];
        private static readonly string UPDATE_SERVER = ConfigurationManager.AppSettings["UpdateServer"];
        private const int THREAD_SLEEP = 10;
        private Agent m_Agent;
        private Thread m_CheckForUpdatesThread;
        #endregion
        #region Methods
        public MainForm()
        {
            try
            {
                InitializeComponent();
                this.Text += String.Format(" - ver. {0}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                m_CheckForUpdatesThread = new Thread(CheckForUpdates);
                m_CheckForUpdatesThread.IsBackground = true;
                m_CheckForUpdatesThread.Name = "Check 4 updates";
                m_CheckForUpdatesThread.Start();
                m_Agent = new Agent();
                tbStationID.Text = m_Agent.StationID;
                m_Agent.OnFileTransfer += m_Agent_OnFileTransfer;
                m_Agent.OnConnectionChanged += m_Agent_OnConnectionChanged;
                m_Agent.OnConnectedCallCenterAgentsChanged += m_Agent_OnConnectedCallCenterAgentsChanged;
            }
            catch (Exception fex)
            {
                MessageBox.Show(fex.Message, "Eroare", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void m_Agent_OnConnectedCallCenterAgentsChanged(object sender, ConnectedCallCenterAgentsEventArgs e)
        {
            if (tbConnectedCallCenterAgents.InvokeRequired)
            {
                tbConnectedCallCenterAgents.Invoke((MethodInvoker)(() => UpdateConnectedAgentsTextBox(e.ConnectedCallCenterAgents)));
            }
            else
            {
                UpdateConnectedAgentsTextBox(e.ConnectedCallCenterAgents);
            }
        }

        private void UpdateConnectedAgentsTextBox(List<string> agents)
        {
            tbConnectedCallCenterAgents.Text = "";
            if (agents.Count > 0)
            {
                foreach (string _agent in agents)
                {
                    tbConnectedCallCenterAgents.Text += _agent + ", ";
                }
            }
        }

        void m_Agent_OnConnectionChanged(object sender, ConnectionChangedArgs e)
        {
            OperatingSystem os = Environment.OSVersion;

            if (e.ClientConnected)
            {
                if (os.Version.Major > 5)
                {
                    try
                    {
                        DwmEnableComposition(false);
                    }
                    catch { }
                }
                if (lbActiveConnectionFlag.InvokeRequired){
                    lbActiveConnectionFlag.Invoke((MethodInvoker)(()=>lbActiveConnectionFlag.Text = "Exista o conexiune activa."));
                }else{
                    lbActiveConnectionFlag.Text = "Exista o conexiune activa.";
                }
            }
            else
            {
                if (os.Version.Major > 5)
                {
                    try
                    {
                        DwmEnableComposition(true);
                    }
                    catch{ }
                }
                if (lbActiveConnectionFlag.InvokeRequired)
                {
                    lbActiveConnectionFlag.Invoke((MethodInvoker)(() => lbActiveConnectionFlag.Text = "-"));
                }
                else
                {
                    lbActiveConnectionFlag.Text = "-";
                }
            }
        }


        void m_Agent_OnFileTransfer(object sender, RemoteOperationArgs e)
        {
            AddTextToConnectionHistory(e.Message);
        }

        private void AddTextToConnectionHistory(string txt)
        {
            if (rtbConnectionHistory.InvokeRequired)
            {
                rtbConnectionHistory.Invoke((MethodInvoker)(() => rtbConnectionHistory.AppendText(txt + "\n")));
                rtbConnectionHistory.Invoke((MethodInvoker)(() => rtbConnectionHistory.ScrollToCaret()));
            }
            else
            {
                rtbConnectionHistory.AppendText(txt + "\n");
                rtbConnectionHistory.ScrollToCaret();
            }
        }

        private void CheckForUpdates()
        {
            Byte[] data = null;
            SRAServiceClient client = null;
            try
            {
                string currentVersion = Application.ProductVersion;
                EndpointAddress endpointAddr = new EndpointAddress(new Uri(UPDATE_SERVER + "/sraservice.svc"));
                BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                binding.CloseTimeout = new TimeSpan(0, 100, 0);
                binding.OpenTimeout = new TimeSpan(0, 100, 0);
                binding.ReceiveTimeout = new TimeSpan(0, 0, 10);
                binding.SendTimeout = new TimeSpan(0, 100, 0);
                binding.MaxReceivedMessageSize = Int32.MaxValue;
                binding.MaxBufferSize = Int32.MaxValue;
                binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
                binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;

                client = new SRAServiceClient(binding, endpointAddr);

                SRA_Update update = client.GetLastVersion();
                Version versionServer;
                if (update != null)
                    versionServer = new Version(update.Version);
                else
                    versionServer = new Version("0.0.0.0");
                Version versionClient = new Version(currentVersion);
                if (versionServer > versionClient)
                {
                    DialogResult dlgResult = DialogResult.No;
                    if (this.InvokeRequired)
                    {
                        this.Invoke((MethodInvoker)(() => dlgResult = MessageBox.Show("Exista o versiune mai noua a programului Remote Desktop Agent.\nDoriti sa actualizati programul?", "Actualizare program", MessageBoxButtons.YesNo, MessageBoxIcon.Question)));
                    }
                    else
                    {
                        dlgResult = MessageBox.Show("Exista o versiune mai noua a programului Remote Desktop Agent.\nDoriti sa actualizati programul?", "Actualizare program", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    if (dlgResult == DialogResult.Yes)
                    {
                        WebClient wc = new WebClient();
                        string link = String.Format("{0}{1}", UPDATE_SERVER, update.PackageLink);
                        data = wc.DownloadData(link);

                        string updatesPath = Application.StartupPath + "\\Updates";
                        if (!System.IO.Directory.Exists(updatesPath))
                        {
                            System.IO.Directory.CreateDirectory(updatesPath);
                        }
                        using (ZipFile zip = ZipFile.Read(new System.IO.MemoryStream(data)))
                        {
                            foreach (ZipEntry ent in zip)
                            {
                                ent.Extract(updatesPath, ExtractExistingFileAction.OverwriteSilently);
                            }
                        }
                        System.Diagnostics.Process.Start(Application.StartupPath + "\\Updates\\Updater.exe");
                        Environment.Exit(0);
                    }
                }
                client.Close();
            }
            catch(Exception fex)
            {
                if (client != null && client.State != CommunicationState.Created)
                {
                    client.Abort();
                }
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)(() => MessageBox.Show("Eroare update: " + fex.Message, "Eroare", MessageBoxButtons.OK, MessageBoxIcon.Error)));
                }
                else
                {
                    MessageBox.Show("Eroare update: " + fex.Message, "Eroare", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnStartStop_Click(object sender, EventArgs e)
        {
            if (m_Agent.IsRunning)
            {
                m_Agent.StopAgentThread();
                btnStartStop.Text = "Start agent";
                tbStationID.Clear();
            }
            else
            {
                if (radioBtnConnexionElmeria.Checked)
                {
                    m_Agent.ProxyServerIPAddr = "10.0.201.251";
                }
                else if (radioBtnConnexionOutside.Checked)
                {
                    m_Agent.ProxyServerIPAddr = "203.0.113.107";
                }
                else if (radioBtnDebug.Checked)
                {
                    m_Agent.ProxyServerIPAddr = DEBUG_IP;
                }
                m_Agent.StartAgentThread();
                m_Agent.UseTcpDirectConnection = ckTcpDirectConnection.Checked;
                btnStartStop.Text = "Stop agent";
                tbStationID.Text = m_Agent.StationID;
                m_Agent.StartTcpClient();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (m_Agent != null && m_Agent.IsRunning)
                {
                    m_Agent.StopAgentThread();
                }
            }
            catch (Exception fex)
            {
                MessageBox.Show(fex.Message, "Eroare", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AddReceivedCmdsToLog(string txt)
        {
            try
            {
                if (rtbReceivedCmds.InvokeRequired)
                {
                    rtbReceivedCmds.Invoke((MethodInvoker)(() => rtbReceivedCmds.AppendText(txt + "\n")));
                    rtbReceivedCmds.Invoke((MethodInvoker)(() => rtbReceivedCmds.SelectionStart = rtbReceivedCmds.Text.Length));
                    rtbReceivedCmds.Invoke((MethodInvoker)(() => rtbReceivedCmds.ScrollToCaret()));
                }
                else
                {
                    rtbReceivedCmds.AppendText(txt + "\n");
                    rtbReceivedCmds.SelectionStart = rtbReceivedCmds.Text.Length;
                    rtbReceivedCmds.ScrollToCaret();
                }
            }
            catch (Exception fex)
            {
                MessageBox.Show(fex.Message, "Eroare", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AddSentFrameInfoToLog(bool fullFrame, float imgSize)
        {
            try
            {
                if (rtbSentFrames.InvokeRequired)
                {
                    rtbSentFrames.Invoke((MethodInvoker)(() => rtbSentFrames.AppendText(((fullFrame) ? "Frame full" : "Frame partial") + String.Format(" - {0} KB\n", imgSize.ToString("0.00")))));
                    rtbSentFrames.Invoke((MethodInvoker)(() => rtbSentFrames.SelectionStart = rtbSentFrames.Text.Length));
                    rtbSentFrames.Invoke((MethodInvoker)(() => rtbSentFrames.ScrollToCaret()));
                }
                else
                {
                    rtbSentFrames.AppendText(((fullFrame) ? "Frame full" : "Frame partial") + String.Format(" - {0} KB\n", imgSize.ToString("0.00")));
                    rtbSentFrames.SelectionStart = rtbSentFrames.Text.Length;
                    rtbSentFrames.ScrollToCaret();
                }
            }
            catch (Exception fex)
            {
                MessageBox.Show(fex.Message, "Eroare", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ckLogReceivedCmds_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_Agent != null)
                {
                    if (ckLogReceivedCmds.Checked)
                    {
                        m_Agent.OnCommandReceived += m_Agent_OnCommandReceived;
                    }
                    else
                    {
                        m_Agent.OnCommandReceived -= m_Agent_OnCommandReceived;
                    }
                }
            }
            catch (Exception fex)
            {
                MessageBox.Show(fex.Message, "Eroare", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void m_Agent_OnCommandReceived(object sender, CommandReceivedEventArgs e)
        {
            AddReceivedCmdsToLog(e.Command);
        }

        private void ckLogSentFrames_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_Agent != null)
                {
                    if (ckLogSentFrames.Checked)
                    {
                        m_Agent.OnFrameSent += m_Agent_OnFrameSent;
                    }
                    else
                    {
                        m_Agent.OnFrameSent -= m_Agent_OnFrameSent;
                    }
                }
            }
            catch (Exception fex)
            {
                MessageBox.Show(fex.Message, "Eroare", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void m_Agent_OnFrameSent(object sender, FrameSentEventArgs e)
        {
            AddSentFrameInfoToLog(e.IsFullFrame, e.SizeInKB);
        }

        private void btnSQLConnectionsSetup_Click(object sender, EventArgs e)
        {
            SQLConnectionSetup sqlConnectionSetup = new SQLConnectionSetup();
            sqlConnectionSetup.ShowDialog();
            m_Agent.LoadSqlConnections();
            m_Agent.SendAvailableSqlConnections();
        }

        private void btnExpandCollapsed_Click(object sender, EventArgs e)
        {
            splitContainer.Panel2Collapsed = !splitContainer.Panel2Collapsed;
            if (splitContainer.Panel2Collapsed)
            { 
                btnExpandCollapsed.Text = ">>";
                Height -= 216;
            }
            else 
            { 
                btnExpandCollapsed.Text = "<<";
                Height += 216;
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            Rectangle r = Screen.GetWorkingArea(this);
            this.Location = new Point(r.Right - this.Size.Width,r.Bottom - this.Size.Height);
        }

        [DllImport("dwmapi.dll", PreserveSig = false)]
        public static extern void DwmEnableComposition(bool bEnable);

        #endregion
    }
}
