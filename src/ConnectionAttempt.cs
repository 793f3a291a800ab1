using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace IxvaRo
{
    /// <summary>
    /// Starts winvnc toward the help desk and waits until the help desk's viewer has the
    /// connection. Closes with OK once connected; with Cancel on an empty address, on the Cancel
    /// button or when the wait times out.
    /// </summary>
    public partial class ConnectionAttempt : Form
    {
        /// <summary>
        /// How long the help desk has to take the connection.
        /// </summary>
        private const int TimeOutSeconds = 20;

        private readonly bool showTimeOut;
        private readonly string address;
        private readonly string deskNumber;
        private IPAddress[] hostAddresses;
        private int port;
        private readonly Stopwatch waited = new Stopwatch();

        public ConnectionAttempt(bool showTimeOut, string address, string deskNumber, bool advanced)
        {
            InitializeComponent();
            this.showTimeOut = showTimeOut;
            this.address = address;
            this.deskNumber = deskNumber;
            connecting_label.Text = advanced ? "Connecting to " + address + "..." : "Connecting to help desk " + deskNumber + "...";
            Load += ConnectionAttempt_Load;
        }

        private void ConnectionAttempt_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(address))
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            try
            {
                VNCConnection.SplitAddress(address, out string host, out port);
                hostAddresses = Dns.GetHostAddresses(host);
                VNCConnection.StartServer(address);
            }
            catch (Exception ex)
            {
                LogWriter.Exception("Unable to start the connection to " + address + ".", ex, false);
                DialogResult = DialogResult.Cancel;
                return;
            }
            waited.Start();
            connection_timer.Start();
        }

        /// <summary>
        /// Looks for an established TCP connection to the help desk's host and port.
        /// </summary>
        private void connection_timer_Tick(object sender, EventArgs e)
        {
            bool connected = IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections().Any(c =>
                c.State == TcpState.Established && c.RemoteEndPoint.Port == port && hostAddresses.Contains(c.RemoteEndPoint.Address));
            if (connected)
            {
                connection_timer.Stop();
                Statics.Address = address;
                Statics.DeskNumber = deskNumber;
                DialogResult = DialogResult.OK;
            }
            else if (waited.Elapsed.TotalSeconds >= TimeOutSeconds)
            {
                connection_timer.Stop();
                VNCConnection.StopServer();
                if (showTimeOut)
                {
                    using (FinalTimeOut notice = new FinalTimeOut())
                    {
                        notice.ShowDialog();
                    }
                }
                DialogResult = DialogResult.Cancel;
            }
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            connection_timer.Stop();
            VNCConnection.StopServer();
            DialogResult = DialogResult.Cancel;
        }
    }
}
