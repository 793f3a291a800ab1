using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;

namespace IxvaRo
{
    /// <summary>
    /// Lists the machine's network adapters with their addresses.
    /// </summary>
    public partial class Networking : Form
    {
        public Networking()
        {
            InitializeComponent();
            StringBuilder text = new StringBuilder();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                IPInterfaceProperties properties = adapter.GetIPProperties();
                text.AppendLine(adapter.Name + " (" + adapter.Description + ")");
                text.AppendLine("  Status: " + adapter.OperationalStatus);
                text.AppendLine("  MAC: " + adapter.GetPhysicalAddress());
                text.AppendLine("  Addresses: " + string.Join(", ", properties.UnicastAddresses.Select(a => a.Address)));
                text.AppendLine("  Gateways: " + string.Join(", ", properties.GatewayAddresses.Select(g => g.Address)));
                text.AppendLine("  DNS servers: " + string.Join(", ", properties.DnsAddresses));
                text.AppendLine();
            }
            networking_textbox.Text = text.ToString();
        }
    }
}
