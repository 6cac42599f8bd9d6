// Stand-in for LogServerApp.LogServer, the device event-log server oldLogin.cs (WatchEventThread) creates on port
// 5005 and disposes when it stops. A plain log server: it listens on the port, accepts every client and writes
// each line a client sends to the console and the trace, tagged with the client's address.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LogServerApp
{
    public class LogServer : IDisposable
    {
        private readonly TcpListener mListener;
        private readonly List<TcpClient> mClients = new List<TcpClient>();
        private volatile bool mStopping;

        public LogServer(short port)
        {
            mListener = new TcpListener(IPAddress.Any, port);
            try
            {
                mListener.Start();
            }
            catch (SocketException ex)
            {
                // The port is held already (an earlier login's server, or another program): log, don't listen.
                Write("port " + port + ": " + ex.Message);
                return;
            }
            Thread accept = new Thread(AcceptLoop);
            accept.IsBackground = true;
            accept.Start();
        }

        private void AcceptLoop()
        {
            while (!mStopping)
            {
                TcpClient client;
                try
                {
                    client = mListener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    // Stop() closes the socket under a waiting Accept.
                    return;
                }
                lock (mClients)
                {
                    if (mStopping)
                    {
                        client.Close();
                        return;
                    }
                    mClients.Add(client);
                }
                Thread reader = new Thread(() => ReadClient(client));
                reader.IsBackground = true;
                reader.Start();
            }
        }

        private void ReadClient(TcpClient client)
        {
            string remote = "";
            try
            {
                remote = client.Client.RemoteEndPoint.ToString();
                using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8))
                {
                    string line;
                    while (!mStopping && (line = reader.ReadLine()) != null)
                    {
                        Write(remote + ": " + line);
                    }
                }
            }
            catch (Exception ex)
            {
                if (!mStopping)
                {
                    Write(remote + ": " + ex.Message);
                }
            }
            finally
            {
                lock (mClients)
                {
                    mClients.Remove(client);
                }
                client.Close();
            }
        }

        private static void Write(string message)
        {
            string text = "[LogServer " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] " + message;
            Console.WriteLine(text);
            Trace.WriteLine(text);
        }

        public void Dispose()
        {
            mStopping = true;
            mListener.Stop();
            lock (mClients)
            {
                foreach (TcpClient client in mClients)
                {
                    client.Close();
                }
                mClients.Clear();
            }
        }
    }
}
