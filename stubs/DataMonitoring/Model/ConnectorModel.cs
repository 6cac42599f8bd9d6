// Stand-in for the DoNetDrive SDK's monitoring demo model: one controller seen on the network
// (shown in the dashboard's device list by its SN).
namespace DataMonitoring.Model
{
    public class ConnectorModel
    {
        public string RemoteIP { get; set; }

        public int RemotePort { get; set; }

        public string SN { get; set; }

        public string Password { get; set; }
    }
}
