// Stand-in for SuperSocket.SocketBase.Config (SuperSocket): the two configuration objects
// WebSocketLoader.startsocket fills before WebSocketServer.Setup.
namespace SuperSocket.SocketBase.Config
{
    // Process-wide settings; the program sets none.
    public class RootConfig
    {
    }

    public class ServerConfig
    {
        public string Name { get; set; }

        // "Any" (all IPv4 addresses), "IPv6Any", or an address.
        public string Ip { get; set; }

        public int Port { get; set; }

        public SocketMode Mode { get; set; }

        // Connections accepted at once; further connections are closed as they arrive.
        public int MaxConnectionNumber { get; set; }
    }
}
