// Stand-in for winvnc.exe, the VNC server that the program starts toward a help desk
// (`winvnc.exe -connect host::port -run`). It only makes the reverse connection: it connects to the
// listening viewer, sends an RFB version line and holds the connection until the viewer closes it
// or the process is killed. No screen is shared.
using System;
using System.Net.Sockets;
using System.Text;

namespace WinVnc
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int at = Array.IndexOf(args, "-connect");
            if (at < 0 || at + 1 >= args.Length)
            {
                Console.Error.WriteLine("usage: winvnc -connect host[::port] -run");
                return 1;
            }
            string[] parts = args[at + 1].Split(new[] { "::" }, StringSplitOptions.None);
            int port = parts.Length > 1 ? int.Parse(parts[1]) : 5500;
            try
            {
                using (TcpClient client = new TcpClient(parts[0], port))
                using (NetworkStream stream = client.GetStream())
                {
                    byte[] version = Encoding.ASCII.GetBytes("RFB 003.008\n");
                    stream.Write(version, 0, version.Length);
                    byte[] buffer = new byte[4096];
                    // Answers nothing the viewer sends; it only drains the stream.
                    while (stream.Read(buffer, 0, buffer.Length) > 0)
                    {
                    }
                }
                return 0;
            }
            catch (SocketException ex)
            {
                Console.Error.WriteLine("winvnc: " + ex.Message);
                return 2;
            }
        }
    }
}
