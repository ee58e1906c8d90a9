// Stand-in for the call centre's proxy server, which can't be had here and commands other machines.
// It listens on 127.0.0.1 at the agent's port, answers an HTTP CONNECT preamble with 200, prints each
// message the agent sends (a FRAME's JPEG saved as frameN.jpg, a FILE saved under its name, both in
// the current folder) and sends each line typed on its standard input as a message:
//   AGENTS|Ion;Maria   AGENTS|   MOUSEMOVE|x|y   MOUSECLICK|x|y   KEYS|text   REFRESH
//   GETFILE|<station path>   PUTFILE|<station path>|<local file>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RemoteDesktopAgent.Stubs
{
    static class ProxyServer
    {
        private static BinaryWriter m_Writer;
        private static int m_Frames;

        public static void Run()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, Agent.SERVER_PORT);
            listener.Start();
            Console.WriteLine("Proxy server stand-in on 127.0.0.1:{0}", Agent.SERVER_PORT);
            new Thread(() => Accept(listener)) { IsBackground = true }.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    string[] fields = line.Split('|');
                    if (fields[0] == "PUTFILE")
                    {
                        byte[] data = File.ReadAllBytes(fields[2]);
                        m_Writer.Write("PUTFILE|" + fields[1]);
                        m_Writer.Write(data.Length);
                        m_Writer.Write(data);
                    }
                    else
                    {
                        m_Writer.Write(line);
                    }
                    m_Writer.Flush();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("not sent: " + (m_Writer == null ? "no agent connected" : ex.Message));
                }
            }
        }

        private static void Accept(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                while (client.Available < 8)
                {
                    Thread.Sleep(10);
                }
                byte[] start = new byte[8];
                client.Client.Receive(start, SocketFlags.Peek);
                NetworkStream stream = client.GetStream();
                if (Encoding.ASCII.GetString(start) == "CONNECT ")
                {
                    string request = "";
                    while (!request.EndsWith("\r\n\r\n"))
                    {
                        request += (char)stream.ReadByte();
                    }
                    Console.Write(request);
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                    stream.Write(answer, 0, answer.Length);
                }
                m_Writer = new BinaryWriter(stream);
                new Thread(() => Receive(new BinaryReader(stream))) { IsBackground = true }.Start();
            }
        }

        private static void Receive(BinaryReader reader)
        {
            try
            {
                while (true)
                {
                    string message = reader.ReadString();
                    string[] fields = message.Split('|');
                    if (fields[0] == "FRAME" || fields[0] == "FILE")
                    {
                        byte[] data = reader.ReadBytes(reader.ReadInt32());
                        string file = fields[0] == "FRAME" ? String.Format("frame{0}.jpg", ++m_Frames) : Path.GetFileName(fields[1].Replace('\\', '/'));
                        File.WriteAllBytes(file, data);
                        string kind = fields[0] == "FILE" ? "" : fields[1] == "1" ? " full" : " partial";
                        message += String.Format("{0} ({1} bytes, saved as {2})", kind, data.Length, file);
                    }
                    Console.WriteLine(message);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("agent disconnected: " + ex.Message);
            }
        }
    }
}
