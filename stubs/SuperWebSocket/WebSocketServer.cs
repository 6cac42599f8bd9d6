// Stand-in for SuperWebSocket.WebSocketServer (SuperWebSocket, the websocket server on SuperSocket)
// as WebSocketLoader uses it: Setup with a ServerConfig, Start/Stop, GetAppSessionByID and the
// NewSessionConnected / NewMessageReceived / SessionClosed events. A real RFC 6455 server over
// TcpListener: HTTP upgrade handshake (Sec-WebSocket-Key -> Sec-WebSocket-Accept, version 13), then
// frames: masked client frames, text messages (also fragmented ones) raise NewMessageReceived,
// binary messages are read and dropped (nothing here receives data), ping is answered with pong,
// close is answered with close. One thread per connection; the events are raised on that thread,
// as the real server raises them on its own I/O threads.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SuperSocket.SocketBase;
using SuperSocket.SocketBase.Config;
using SuperSocket.SocketEngine;

namespace SuperWebSocket
{
    public class WebSocketServer : IWorkItem
    {
        private readonly object mLock = new object();
        private readonly Dictionary<string, WebSocketSession> mSessions = new Dictionary<string, WebSocketSession>();
        private ServerConfig mConfig;
        private IPAddress mAddress;
        private TcpListener mListener;

        public event SessionHandler<WebSocketSession> NewSessionConnected;
        public event SessionHandler<WebSocketSession, string> NewMessageReceived;
        public event SessionHandler<WebSocketSession, CloseReason> SessionClosed;

        // The last four (receive filter factory, log factory, connection filters, command loaders)
        // are SuperSocket extension points; the program passes null for all of them.
        public bool Setup(RootConfig rootConfig, ServerConfig config, SocketServerFactory socketServerFactory,
            object receiveFilterFactory, object logFactory, object connectionFilters, object commandLoaders)
        {
            // A server is set up once; the login's try/catch around startsocket relies on this to leave the first
            // setup and its handlers alone.
            if (mConfig != null)
                throw new InvalidOperationException("The server has been set up already.");
            if (config == null || config.Port <= 0 || config.Port > 65535)
                return false;
            IPAddress address;
            if (string.IsNullOrEmpty(config.Ip) || config.Ip.Equals("Any", StringComparison.OrdinalIgnoreCase))
                address = IPAddress.Any;
            else if (config.Ip.Equals("IPv6Any", StringComparison.OrdinalIgnoreCase))
                address = IPAddress.IPv6Any;
            else if (!IPAddress.TryParse(config.Ip, out address))
                return false;
            mConfig = config;
            mAddress = address;
            AppServerRegistry.Add(this);
            return true;
        }

        public bool Start()
        {
            lock (mLock)
            {
                if (mConfig == null || mListener != null)
                    return false;
                TcpListener listener = new TcpListener(mAddress, mConfig.Port);
                try
                {
                    listener.Start();
                }
                catch (SocketException)
                {
                    return false;
                }
                mListener = listener;
                Thread t = new Thread(() => AcceptLoop(listener));
                t.IsBackground = true;
                t.Name = (mConfig.Name ?? "WebSocketServer") + " accept " + mConfig.Port;
                t.Start();
                return true;
            }
        }

        public void Stop()
        {
            List<WebSocketSession> sessions;
            lock (mLock)
            {
                if (mListener != null)
                {
                    mListener.Stop();
                    mListener = null;
                }
                sessions = new List<WebSocketSession>(mSessions.Values);
            }
            foreach (WebSocketSession session in sessions)
                session.Close(CloseReason.ServerShutdown, 1001);
        }

        public WebSocketSession GetAppSessionByID(string sessionID)
        {
            if (sessionID == null)
                return null;
            lock (mLock)
            {
                WebSocketSession session;
                mSessions.TryGetValue(sessionID, out session);
                return session;
            }
        }

        private void AcceptLoop(TcpListener listener)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                lock (mLock)
                {
                    if (mConfig.MaxConnectionNumber > 0 && mSessions.Count >= mConfig.MaxConnectionNumber)
                    {
                        client.Close();
                        continue;
                    }
                }
                WebSocketSession session = new WebSocketSession(this, client);
                Thread t = new Thread(session.Run);
                t.IsBackground = true;
                t.Name = "WebSocketSession " + session.RemoteEndPoint;
                t.Start();
            }
        }

        // Called by the session once its handshake is done.
        internal void OnSessionConnected(WebSocketSession session)
        {
            lock (mLock)
                mSessions[session.SessionID] = session;
            SessionHandler<WebSocketSession> handler = NewSessionConnected;
            if (handler != null)
                handler(session);
        }

        internal void OnMessageReceived(WebSocketSession session, string message)
        {
            SessionHandler<WebSocketSession, string> handler = NewMessageReceived;
            if (handler != null)
                handler(session, message);
        }

        internal void OnSessionClosed(WebSocketSession session, CloseReason reason)
        {
            bool registered;
            lock (mLock)
                registered = mSessions.Remove(session.SessionID);
            SessionHandler<WebSocketSession, CloseReason> handler = SessionClosed;
            if (registered && handler != null)
                handler(session, reason);
        }
    }
}
