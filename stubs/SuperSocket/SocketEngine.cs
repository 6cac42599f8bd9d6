// Stand-in for SuperSocket.SocketEngine (SuperSocket): the socket server factory passed to
// WebSocketServer.Setup, and BootstrapFactory, which WebSocketService uses. The real bootstrap builds
// its servers from a configuration section; this one reads no configuration: its AppServers are the
// servers this process has set up (WebSocketServer.Setup), and Stop stops them all.
using System.Collections.Generic;
using SuperSocket.SocketBase;

namespace SuperSocket.SocketEngine
{
    // Selects the socket engine; this stand-in has one (TcpListener), so it carries nothing.
    public class SocketServerFactory
    {
    }

    public static class BootstrapFactory
    {
        public static IBootstrap CreateBootstrap()
        {
            return new ProcessBootstrap();
        }

        private class ProcessBootstrap : IBootstrap
        {
            public IEnumerable<IWorkItem> AppServers
            {
                get { return AppServerRegistry.GetAll(); }
            }

            public void Stop()
            {
                foreach (IWorkItem server in AppServerRegistry.GetAll())
                    server.Stop();
            }
        }
    }
}
