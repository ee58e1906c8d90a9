// Starts one of the stand-ins: "update <port> <packages folder>" (UpdateService.cs) or "proxy" (ProxyServer.cs).
using System.Threading;

namespace RemoteDesktopAgent.Stubs
{
    static class Program
    {
        static void Main(string[] args)
        {
            if (args[0] == "update")
            {
                new UpdateService(int.Parse(args[1]), args[2]);
                Thread.Sleep(Timeout.Infinite);
            }
            ProxyServer.Run();
        }
    }
}
