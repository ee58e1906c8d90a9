/*
 * Protocol between the agent and the call centre's proxy server, over one TCP connection to
 * ProxyServerIPAddr at SERVER_PORT (without UseTcpDirectConnection, through the system's HTTP
 * proxy with a CONNECT request). Each message is a string written with BinaryWriter.Write(string),
 * its fields separated by '|'; FRAME, PUTFILE and FILE are followed by an Int32 length and that many bytes.
 *   agent -> server: STATION|<StationID> first, then SQLCONNECTIONS|<name>;<name>...;
 *                    FRAME|<1 full, 0 partial>|<x>|<y> + JPEG bytes; FILE|<path> + bytes.
 *   server -> agent: AGENTS|<name>;<name>... (the call centre agents connected now; empty: none);
 *                    MOUSEMOVE|x|y; MOUSECLICK|x|y; KEYS|<text in SendKeys form>; REFRESH;
 *                    PUTFILE|<path> + bytes; GETFILE|<path>.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace RemoteDesktopAgent
{
    public class Agent
    {
        #region Variables and constants
        public const int SERVER_PORT = 4510;
        private const int FRAME_INTERVAL = 200;
        private const uint MOUSEEVENTF_LEFTDOWN = 0x02;
        private const uint MOUSEEVENTF_LEFTUP = 0x04;
        private Thread m_AgentThread;
        private TcpClient m_TcpClient;
        private BinaryWriter m_Writer;
        private List<string> m_ConnectedCallCenterAgents = new List<string>();
        private List<string> m_SqlConnections = new List<string>();
        private Bitmap m_LastFrame;
        private volatile bool m_SendFullFrame;
        #endregion
        #region Properties and events
        public string StationID { get { return Environment.MachineName; } }
        public string ProxyServerIPAddr { get; set; }
        public bool UseTcpDirectConnection { get; set; }
        public bool IsRunning { get { return m_AgentThread != null; } }
        public event EventHandler<ConnectionChangedArgs> OnConnectionChanged;
        public event EventHandler<ConnectedCallCenterAgentsEventArgs> OnConnectedCallCenterAgentsChanged;
        public event EventHandler<CommandReceivedEventArgs> OnCommandReceived;
        public event EventHandler<FrameSentEventArgs> OnFrameSent;
        public event EventHandler<RemoteOperationArgs> OnFileTransfer;
        #endregion
        #region Methods
        public Agent()
        {
            LoadSqlConnections();
        }

        public void StartAgentThread()
        {
            m_AgentThread = new Thread(SendFrames);
            m_AgentThread.IsBackground = true;
            m_AgentThread.Name = "Agent";
            m_AgentThread.Start();
        }

        public void StartTcpClient()
        {
            TcpClient client = new TcpClient();
            m_TcpClient = client;
            Thread receiveThread = new Thread(() => ReceiveCommands(client));
            receiveThread.IsBackground = true;
            receiveThread.Name = "Receive commands";
            receiveThread.Start();
        }

        // Threads are not waited for: they may be invoking onto the form; each one ends by itself.
        public void StopAgentThread()
        {
            m_AgentThread = null;
            TcpClient client = m_TcpClient;
            m_TcpClient = null;
            m_Writer = null;
            if (client != null)
            {
                client.Close();
            }
            SetConnectedCallCenterAgents(new List<string>());
        }

        public void LoadSqlConnections()
        {
            List<string> names = new List<string>();
            foreach (DataRow row in SQLConnectionSetup.LoadConnections().Rows)
            {
                names.Add(row[0].ToString());
            }
            m_SqlConnections = names;
        }

        public void SendAvailableSqlConnections()
        {
            Send("SQLCONNECTIONS|" + String.Join(";", m_SqlConnections), null);
        }

        private void ReceiveCommands(TcpClient client)
        {
            try
            {
                Stream stream = Connect(client);
                BinaryReader reader = new BinaryReader(stream);
                m_Writer = new BinaryWriter(new BufferedStream(stream));
                Send("STATION|" + StationID, null);
                SendAvailableSqlConnections();
                ReportOperation("Conectat la serverul " + ProxyServerIPAddr);
                while (true)
                {
                    ProcessCommand(reader.ReadString(), reader);
                }
            }
            catch (Exception fex)
            {
                if (m_TcpClient == client)
                {
                    m_Writer = null;
                    ReportOperation(String.Format("Eroare conexiune server {0}: {1}", ProxyServerIPAddr, fex.Message));
                    SetConnectedCallCenterAgents(new List<string>());
                }
            }
        }

        private Stream Connect(TcpClient client)
        {
            Uri server = new Uri(String.Format("http://{0}:{1}", ProxyServerIPAddr, SERVER_PORT));
            Uri proxy = UseTcpDirectConnection ? server : WebRequest.DefaultWebProxy.GetProxy(server);
            client.Connect(proxy.Host, proxy.Port);
            NetworkStream stream = client.GetStream();
            if (proxy != server)
            {
                byte[] request = Encoding.ASCII.GetBytes(String.Format("CONNECT {0} HTTP/1.1\r\nHost: {0}\r\n\r\n", server.Authority));
                stream.Write(request, 0, request.Length);
                string response = "";
                while (!response.EndsWith("\r\n\r\n"))
                {
                    int b = stream.ReadByte();
                    if (b < 0)
                    {
                        throw new EndOfStreamException();
                    }
                    response += (char)b;
                }
                if (response.Split(' ')[1] != "200")
                {
                    throw new IOException("Proxy-ul a refuzat conexiunea: " + response.Trim());
                }
            }
            return stream;
        }

        private void ProcessCommand(string command, BinaryReader reader)
        {
            string[] fields = command.Split('|');
            string argument = fields.Length > 1 ? command.Substring(fields[0].Length + 1) : "";
            byte[] data = fields[0] == "PUTFILE" ? reader.ReadBytes(reader.ReadInt32()) : null;
            OnCommandReceived?.Invoke(this, new CommandReceivedEventArgs(command));
            switch (fields[0])
            {
                case "AGENTS":
                    SetConnectedCallCenterAgents(new List<string>(argument.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries)));
                    break;
                case "MOUSEMOVE":
                    Cursor.Position = new Point(int.Parse(fields[1]), int.Parse(fields[2]));
                    break;
                case "MOUSECLICK":
                    Cursor.Position = new Point(int.Parse(fields[1]), int.Parse(fields[2]));
                    try
                    {
                        mouse_event(MOUSEEVENTF_LEFTDOWN | MOUSEEVENTF_LEFTUP, 0, 0, 0, UIntPtr.Zero);
                    }
                    catch { }
                    break;
                case "KEYS":
                    SendKeys.SendWait(argument);
                    break;
                case "REFRESH":
                    m_SendFullFrame = true;
                    break;
                case "PUTFILE":
                    try
                    {
                        File.WriteAllBytes(argument, data);
                        ReportOperation("Fisier primit: " + argument);
                    }
                    catch (Exception fex)
                    {
                        ReportOperation(String.Format("Eroare la primirea fisierului {0}: {1}", argument, fex.Message));
                    }
                    break;
                case "GETFILE":
                    try
                    {
                        Send("FILE|" + argument, File.ReadAllBytes(argument));
                        ReportOperation("Fisier trimis: " + argument);
                    }
                    catch (Exception fex)
                    {
                        ReportOperation(String.Format("Eroare la trimiterea fisierului {0}: {1}", argument, fex.Message));
                    }
                    break;
            }
        }

        private void SetConnectedCallCenterAgents(List<string> agents)
        {
            bool wasConnected = m_ConnectedCallCenterAgents.Count > 0;
            m_ConnectedCallCenterAgents = agents;
            if (!wasConnected)
            {
                m_SendFullFrame = true;
            }
            OnConnectedCallCenterAgentsChanged?.Invoke(this, new ConnectedCallCenterAgentsEventArgs(agents));
            if (wasConnected != agents.Count > 0)
            {
                OnConnectionChanged?.Invoke(this, new ConnectionChangedArgs(agents.Count > 0));
            }
        }

        private void SendFrames()
        {
            while (m_AgentThread == Thread.CurrentThread)
            {
                try
                {
                    if (m_ConnectedCallCenterAgents.Count > 0 && m_Writer != null)
                    {
                        SendFrame();
                    }
                }
                catch (Exception)
                {
                    // a lost connection is reported by the thread that receives the commands
                }
                Thread.Sleep(FRAME_INTERVAL);
            }
        }

        private void SendFrame()
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            Bitmap frame = new Bitmap(bounds.Width, bounds.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(frame))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            bool fullFrame = m_SendFullFrame || m_LastFrame == null || m_LastFrame.Size != frame.Size;
            m_SendFullFrame = false;
            Rectangle changed = fullFrame ? new Rectangle(Point.Empty, frame.Size) : GetChangedRectangle(m_LastFrame, frame);
            if (m_LastFrame != null)
            {
                m_LastFrame.Dispose();
            }
            m_LastFrame = frame;
            if (changed.IsEmpty)
            {
                return;
            }
            using (Bitmap image = frame.Clone(changed, frame.PixelFormat))
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Jpeg);
                Send(String.Format("FRAME|{0}|{1}|{2}", fullFrame ? 1 : 0, changed.X, changed.Y), ms.ToArray());
                OnFrameSent?.Invoke(this, new FrameSentEventArgs(fullFrame, ms.Length / 1024f));
            }
        }

        private static Rectangle GetChangedRectangle(Bitmap previous, Bitmap current)
        {
            int[] before = GetPixels(previous), after = GetPixels(current);
            int width = current.Width, left = width, top = -1, right = -1, bottom = -1;
            for (int i = 0; i < after.Length; i++)
            {
                if (before[i] != after[i])
                {
                    int x = i % width;
                    left = Math.Min(left, x);
                    right = Math.Max(right, x);
                    top = top < 0 ? i / width : top;
                    bottom = i / width;
                }
            }
            return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }

        private static int[] GetPixels(Bitmap bitmap)
        {
            BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int[] pixels = new int[bitmap.Width * bitmap.Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            bitmap.UnlockBits(data);
            return pixels;
        }

        private void Send(string message, byte[] data)
        {
            BinaryWriter writer = m_Writer;
            if (writer == null)
            {
                return;
            }
            lock (writer)
            {
                writer.Write(message);
                if (data != null)
                {
                    writer.Write(data.Length);
                    writer.Write(data);
                }
                writer.Flush();
            }
        }

        private void ReportOperation(string message)
        {
            OnFileTransfer?.Invoke(this, new RemoteOperationArgs(message));
        }

        [DllImport("user32.dll")]
        private static extern void mouse_event(uint dwFlags, uint dx, uint dy, uint dwData, UIntPtr dwExtraInfo);
        #endregion
    }

    #region Event arguments
    public class ConnectionChangedArgs : EventArgs
    {
        public ConnectionChangedArgs(bool clientConnected) { ClientConnected = clientConnected; }
        public bool ClientConnected { get; private set; }
    }

    public class ConnectedCallCenterAgentsEventArgs : EventArgs
    {
        public ConnectedCallCenterAgentsEventArgs(List<string> agents) { ConnectedCallCenterAgents = agents; }
        public List<string> ConnectedCallCenterAgents { get; private set; }
    }

    public class CommandReceivedEventArgs : EventArgs
    {
        public CommandReceivedEventArgs(string command) { Command = command; }
        public string Command { get; private set; }
    }

    public class FrameSentEventArgs : EventArgs
    {
        public FrameSentEventArgs(bool isFullFrame, float sizeInKB) { IsFullFrame = isFullFrame; SizeInKB = sizeInKB; }
        public bool IsFullFrame { get; private set; }
        public float SizeInKB { get; private set; }
    }

    public class RemoteOperationArgs : EventArgs
    {
        public RemoteOperationArgs(string message) { Message = message; }
        public string Message { get; private set; }
    }
    #endregion
}
