// Stand-in for the SuperSocket.SocketBase types the program names (SuperSocket, the socket
// application framework WebSocketLoader and WebSocketService were written on): the session event
// delegates, SocketMode, CloseReason, StartResult and the IWorkItem/IBootstrap pair. The server
// itself is SuperWebSocket.WebSocketServer (stubs/SuperWebSocket).
using System.Collections.Generic;

namespace SuperSocket.SocketBase
{
    public delegate void SessionHandler<TAppSession>(TAppSession session);

    public delegate void SessionHandler<TAppSession, TParam>(TAppSession session, TParam value);

    public enum SocketMode
    {
        Tcp
    }

    // Why a session ended, as WebSocketServer.SessionClosed reports it.
    public enum CloseReason
    {
        ServerShutdown,
        ClientClosing,
        SocketError,
        ProtocolError
    }

    public enum StartResult
    {
        None,
        Success,
        Failed
    }

    // A server a bootstrap holds.
    public interface IWorkItem
    {
        void Stop();
    }

    public interface IBootstrap
    {
        IEnumerable<IWorkItem> AppServers { get; }
        void Stop();
    }

    // The servers this process has set up; BootstrapFactory's bootstrap hands these out.
    internal static class AppServerRegistry
    {
        private static readonly List<IWorkItem> mServers = new List<IWorkItem>();

        public static void Add(IWorkItem server)
        {
            lock (mServers)
            {
                if (!mServers.Contains(server))
                    mServers.Add(server);
            }
        }

        public static IWorkItem[] GetAll()
        {
            lock (mServers)
                return mServers.ToArray();
        }
    }
}
