// Stand-in for the update service, which can't be had here. It listens over HTTPS on 127.0.0.1 at the port
// given, with the certificate that stubs/cert.sh makes (~/.config/.mono/httplistener/<port>.pfx), and
// answers the SOAP GetLastVersion call at /sraservice.svc with the newest package in the folder given
// (its version read from the file name, as in RemoteDesktopAgent_1.2.0.0.zip; none: a null result)
// and serves each package by GET at its PackageLink, /packages/<file name>.
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace RemoteDesktopAgent.Stubs
{
    public class UpdateService
    {
        private readonly HttpListener m_Listener = new HttpListener();
        private readonly string m_Folder;

        public UpdateService(int port, string folder)
        {
            m_Folder = folder;
            // Mono's HttpListener takes its key from a .pvk file, which this Mono can't attach; the certificate is handed to it.
            string certificate = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "httplistener", port + ".pfx");
            typeof(HttpListener).GetField("certificate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m_Listener, new X509Certificate2(certificate, ""));
            m_Listener.Prefixes.Add(String.Format("https://127.0.0.1:{0}/", port));
            m_Listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_Listener.Close();
        }

        private void Serve()
        {
            try
            {
                while (m_Listener.IsListening)
                {
                    Answer(m_Listener.GetContext());
                }
            }
            catch (Exception)
            {
                // stopped
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            string package = Path.Combine(m_Folder, Path.GetFileName(path));
            Console.WriteLine("{0} {1}", context.Request.HttpMethod, path);
            byte[] body = new byte[0];
            if (path == "/sraservice.svc")
            {
                context.Response.ContentType = "text/xml; charset=utf-8";
                body = Encoding.UTF8.GetBytes(GetLastVersionResponse());
            }
            else if (path.StartsWith("/packages/") && File.Exists(package))
            {
                body = File.ReadAllBytes(package);
            }
            else
            {
                context.Response.StatusCode = 404;
            }
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private string GetLastVersionResponse()
        {
            string newest = null;
            Version newestVersion = null, version;
            foreach (string file in Directory.GetFiles(m_Folder, "*_*.zip"))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                if (Version.TryParse(name.Substring(name.LastIndexOf('_') + 1), out version) && (newestVersion == null || version > newestVersion))
                {
                    newest = Path.GetFileName(file);
                    newestVersion = version;
                }
            }
            string result = newest == null ? "<GetLastVersionResult i:nil=\"true\"/>"
                : String.Format("<GetLastVersionResult><a:PackageLink>/packages/{0}</a:PackageLink><a:Version>{1}</a:Version></GetLastVersionResult>", SecurityElement.Escape(newest), newestVersion);
            return "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><GetLastVersionResponse xmlns=\"http://tempuri.org/\""
                + " xmlns:a=\"http://schemas.datacontract.org/2004/07/SRAService\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\">"
                + result + "</GetLastVersionResponse></s:Body></s:Envelope>";
        }
    }
}
