// Stand-in for SuperWebSocket.WebSocketSession (SuperWebSocket): one websocket connection of
// WebSocketServer, with the members WebSocketLoader uses (Send, SessionID, RemoteEndPoint). Run() does
// the RFC 6455 handshake and reads frames; Send writes one unmasked text frame. An exception thrown by
// an event handler is written to stderr and the session goes on, as a server logs it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using SuperSocket.SocketBase;

namespace SuperWebSocket
{
    public class WebSocketSession
    {
        private const string AcceptGuid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
        private static readonly UTF8Encoding StrictUtf8 = new UTF8Encoding(false, true);

        private readonly WebSocketServer mServer;
        private readonly TcpClient mClient;
        private readonly NetworkStream mStream;
        private readonly object mWriteLock = new object();
        private bool mOpen;
        private bool mCloseSent;
        private CloseReason? mCloseReason;

        internal WebSocketSession(WebSocketServer server, TcpClient client)
        {
            mServer = server;
            mClient = client;
            mStream = client.GetStream();
            SessionID = Guid.NewGuid().ToString();
            RemoteEndPoint = (IPEndPoint)client.Client.RemoteEndPoint;
        }

        public string SessionID { get; private set; }

        public IPEndPoint RemoteEndPoint { get; private set; }

        public void Send(string message)
        {
            if (!mOpen)
                return;
            WriteFrame(0x1, Encoding.UTF8.GetBytes(message ?? ""));
        }

        // Sends a close frame (when the connection is still open) and drops the connection; the
        // first reason given is the one SessionClosed reports.
        internal void Close(CloseReason reason, int statusCode)
        {
            lock (mWriteLock)
            {
                if (mCloseReason == null)
                    mCloseReason = reason;
            }
            if (mOpen && statusCode > 0)
                WriteFrame(0x8, new byte[] { (byte)(statusCode >> 8), (byte)statusCode });
            mOpen = false;
            mClient.Close();
        }

        internal void Run()
        {
            try
            {
                if (!Handshake())
                {
                    mClient.Close();
                    return;
                }
                mOpen = true;
                Raise(() => mServer.OnSessionConnected(this));
                ReadFrames();
            }
            catch (IOException)
            {
                Close(CloseReason.SocketError, 0);
            }
            catch (ObjectDisposedException)
            {
                Close(CloseReason.SocketError, 0);
            }
            finally
            {
                mOpen = false;
                mClient.Close();
            }
            if (mCloseReason != null)
                Raise(() => mServer.OnSessionClosed(this, mCloseReason.Value));
        }

        private void Raise(Action raise)
        {
            try
            {
                raise();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("WebSocketSession " + RemoteEndPoint + ": event handler failed: " + ex);
            }
        }

        // Reads the HTTP upgrade request and answers 101, or 400 when it is not a websocket request.
        private bool Handshake()
        {
            StringBuilder head = new StringBuilder();
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                int b = mStream.ReadByte();
                if (b < 0 || head.Length > 16384)
                    return false;
                head.Append((char)b);
            }
            string[] lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string key = null, upgrade = null, connection = null, version = null;
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon <= 0)
                    continue;
                string name = lines[i].Substring(0, colon).Trim().ToLowerInvariant();
                string value = lines[i].Substring(colon + 1).Trim();
                if (name == "sec-websocket-key") key = value;
                else if (name == "upgrade") upgrade = value;
                else if (name == "connection") connection = value;
                else if (name == "sec-websocket-version") version = value;
            }
            // Only the RFC 6455 handshake with Sec-WebSocket-Version 13 is accepted, and any other
            // upgrade request gets 400; SuperWebSocket also accepts clients of the older hybi-00
            // and hybi-10 drafts.
            bool ok = lines.Length > 0 && lines[0].StartsWith("GET ") && key != null && version == "13"
                && upgrade != null && upgrade.Equals("websocket", StringComparison.OrdinalIgnoreCase)
                && connection != null && connection.IndexOf("upgrade", StringComparison.OrdinalIgnoreCase) >= 0;
            string reply;
            if (ok)
            {
                string accept;
                using (SHA1 sha = SHA1.Create())
                    accept = Convert.ToBase64String(sha.ComputeHash(Encoding.ASCII.GetBytes(key + AcceptGuid)));
                reply = "HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n";
            }
            else
                reply = "HTTP/1.1 400 Bad Request\r\nSec-WebSocket-Version: 13\r\nContent-Length: 0\r\nConnection: close\r\n\r\n";
            byte[] bytes = Encoding.ASCII.GetBytes(reply);
            mStream.Write(bytes, 0, bytes.Length);
            return ok;
        }

        private void ReadFrames()
        {
            MemoryStream message = null;
            int messageOpcode = 0;
            while (true)
            {
                byte[] h = ReadExactly(2);
                if (h == null)
                {
                    Close(CloseReason.ClientClosing, 0);
                    return;
                }
                bool fin = (h[0] & 0x80) != 0;
                int opcode = h[0] & 0x0F;
                bool masked = (h[1] & 0x80) != 0;
                long length = h[1] & 0x7F;
                if ((h[0] & 0x70) != 0 || !masked)
                {
                    Close(CloseReason.ProtocolError, 1002);
                    return;
                }
                if (length == 126)
                {
                    byte[] l = ReadExactly(2);
                    if (l == null) { Close(CloseReason.ClientClosing, 0); return; }
                    length = (l[0] << 8) | l[1];
                }
                else if (length == 127)
                {
                    byte[] l = ReadExactly(8);
                    if (l == null) { Close(CloseReason.ClientClosing, 0); return; }
                    length = 0;
                    for (int i = 0; i < 8; i++)
                        length = (length << 8) | l[i];
                    if (length < 0 || length > int.MaxValue)
                    {
                        Close(CloseReason.ProtocolError, 1009);
                        return;
                    }
                }
                if (opcode >= 0x8 && (!fin || length > 125))
                {
                    Close(CloseReason.ProtocolError, 1002);
                    return;
                }
                byte[] mask = ReadExactly(4);
                byte[] payload = mask == null ? null : ReadExactly((int)length);
                if (payload == null)
                {
                    Close(CloseReason.ClientClosing, 0);
                    return;
                }
                for (int i = 0; i < payload.Length; i++)
                    payload[i] ^= mask[i % 4];

                switch (opcode)
                {
                    case 0x0: // continuation
                    case 0x1: // text
                    case 0x2: // binary
                        if ((opcode == 0x0) != (message != null))
                        {
                            Close(CloseReason.ProtocolError, 1002);
                            return;
                        }
                        if (message == null)
                        {
                            message = new MemoryStream();
                            messageOpcode = opcode;
                        }
                        message.Write(payload, 0, payload.Length);
                        if (!fin)
                            break;
                        byte[] data = message.ToArray();
                        message = null;
                        // In this stub, a finished binary message is dropped, because only text
                        // messages reach the server. SuperWebSocket instead passes binary messages
                        // to handlers of its NewDataReceived event.
                        if (messageOpcode == 0x1)
                        {
                            string text;
                            try
                            {
                                text = StrictUtf8.GetString(data);
                            }
                            catch (ArgumentException)
                            {
                                Close(CloseReason.ProtocolError, 1007);
                                return;
                            }
                            Raise(() => mServer.OnMessageReceived(this, text));
                        }
                        break;
                    case 0x8: // close: answer with the same status code
                        int code = payload.Length >= 2 ? (payload[0] << 8) | payload[1] : 1000;
                        Close(CloseReason.ClientClosing, code);
                        return;
                    case 0x9: // ping
                        WriteFrame(0xA, payload);
                        break;
                    case 0xA: // pong
                        break;
                    default:
                        Close(CloseReason.ProtocolError, 1002);
                        return;
                }
            }
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = mStream.Read(buffer, read, count - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return buffer;
        }

        private void WriteFrame(int opcode, byte[] payload)
        {
            byte[] header;
            if (payload.Length < 126)
                header = new byte[] { (byte)(0x80 | opcode), (byte)payload.Length };
            else if (payload.Length <= 0xFFFF)
                header = new byte[] { (byte)(0x80 | opcode), 126, (byte)(payload.Length >> 8), (byte)payload.Length };
            else
            {
                header = new byte[10];
                header[0] = (byte)(0x80 | opcode);
                header[1] = 127;
                long len = payload.Length;
                for (int i = 9; i >= 2; i--, len >>= 8)
                    header[i] = (byte)len;
            }
            lock (mWriteLock)
            {
                if (mCloseSent)
                    return;
                if (opcode == 0x8)
                    mCloseSent = true;
                try
                {
                    mStream.Write(header, 0, header.Length);
                    mStream.Write(payload, 0, payload.Length);
                    mStream.Flush();
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }
    }
}
