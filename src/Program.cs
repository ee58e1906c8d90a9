using System;
using System.Windows.Forms;

namespace RemoteDesktopAgent
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
