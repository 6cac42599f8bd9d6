// Stand-in for AxRealSvrOcxTcpLib.AxRealSvrOcxTcp, the ActiveX realtime log server the dashboards
// host (RealtimeDashBoardZK.Designer.cs, Selmelio_DashBoard, DashBoardZK, BridelinDashBoardZK,
// UBMDashBoardZK, RealtimeDashBoardNepal). The OCX cannot run here, so this is a plain Control with
// the members the code calls: OpenNetwork(port) listens on TCP, each line a terminal sends raises
// one OnReceiveGLog... event on the UI thread (through the control's BeginInvoke), SendResponse /
// SendRtLogResponseV3 write back to that terminal's connection, CloseNetwork(port) stops.
//
// Protocol (this stand-in's own; stubs/devices/RealtimeTerminal speaks it): UTF-8 lines ending in
// "\n", fields separated by TAB; inside a field "\" is written "\\", TAB "\t", CR "\r", LF "\n".
//   terminal -> server
//     GLOG      <enroll number> <device id> <yyyyMMddHHmmss>                  -> OnReceiveGLogData
//     GLOGEXT   <enroll number> <device id> <yyyyMMddHHmmss> <verify mode>    -> OnReceiveGLogDataExtend
//     TEXTIMAGE <log text (JSON)> <image (hex, may be empty)>                 -> OnReceiveGLogTextAndImage
//     DOOROPEN  <log text (JSON)> <image (hex, may be empty)>                 -> OnReceiveGLogTextOnDoorOpen
//   server -> terminal
//     RESPONSE  <text>    written by SendResponse(ip, port, text)
//     RTLOGV3   <text>    written by SendRtLogResponseV3(ip, port, text)
//     ERROR     <reason>  a line the server could not read
// OpenNetwork returns 1 when the port is listening, 0 when it could not be opened. SendResponse and
// SendRtLogResponseV3 return 1 when the line was written, 0 when no such connection is open.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace AxRealSvrOcxTcpLib
{
    public delegate void _DRealSvrOcxTcpEvents_OnReceiveGLogDataEventHandler(object sender, _DRealSvrOcxTcpEvents_OnReceiveGLogDataEvent e);
    public delegate void _DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEventHandler(object sender, _DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEvent e);
    public delegate void _DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEventHandler(object sender, _DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEvent e);
    public delegate void _DRealSvrOcxTcpEvents_OnReceiveGLogTextOnDoorOpenEventHandler(object sender, _DRealSvrOcxTcpEvents_OnReceiveGLogTextOnDoorOpenEvent e);

    public class _DRealSvrOcxTcpEvents_OnReceiveGLogDataEvent
    {
        public int anSEnrollNumber;
        public int anDeviceID;
        public DateTime anLogDate;

        public _DRealSvrOcxTcpEvents_OnReceiveGLogDataEvent(int anSEnrollNumber, int anDeviceID, DateTime anLogDate)
        {
            this.anSEnrollNumber = anSEnrollNumber;
            this.anDeviceID = anDeviceID;
            this.anLogDate = anLogDate;
        }
    }

    public class _DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEvent
    {
        public int anSEnrollNumber;
        public int anDeviceID;
        public DateTime anLogDate;
        public int anVerifyMode;

        public _DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEvent(int anSEnrollNumber, int anDeviceID, DateTime anLogDate, int anVerifyMode)
        {
            this.anSEnrollNumber = anSEnrollNumber;
            this.anDeviceID = anDeviceID;
            this.anLogDate = anLogDate;
            this.anVerifyMode = anVerifyMode;
        }
    }

    public class _DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEvent
    {
        public string astrLogText;
        public string astrLogImage;
        public string astrClientIP;
        public int anClientPort;

        public _DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEvent(string astrLogText, string astrLogImage, string astrClientIP, int anClientPort)
        {
            this.astrLogText = astrLogText;
            this.astrLogImage = astrLogImage;
            this.astrClientIP = astrClientIP;
            this.anClientPort = anClientPort;
        }
    }

    public class _DRealSvrOcxTcpEvents_OnReceiveGLogTextOnDoorOpenEvent
    {
        public string astrLogText;
        public string astrLogImage;
        public string astrClientIP;
        public int anClientPort;

        public _DRealSvrOcxTcpEvents_OnReceiveGLogTextOnDoorOpenEvent(string astrLogText, string astrLogImage, string astrClientIP, int anClientPort)
        {
            this.astrLogText = astrLogText;
            this.astrLogImage = astrLogImage;
            this.astrClientIP = astrClientIP;
            this.anClientPort = anClientPort;
        }
    }

    public class AxRealSvrOcxTcp : Control, ISupportInitialize
    {
        private class Connection
        {
            public int ServerPort;
            public TcpClient Client;
            public StreamWriter Writer;
            public string IP;
            public int Port;
        }

        private readonly object mLock = new object();
        private readonly Dictionary<int, TcpListener> mListeners = new Dictionary<int, TcpListener>();
        private readonly Dictionary<string, Connection> mConnections = new Dictionary<string, Connection>();

        public event _DRealSvrOcxTcpEvents_OnReceiveGLogDataEventHandler OnReceiveGLogData;
        public event _DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEventHandler OnReceiveGLogDataExtend;
        public event _DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEventHandler OnReceiveGLogTextAndImage;
        public event _DRealSvrOcxTcpEvents_OnReceiveGLogTextOnDoorOpenEventHandler OnReceiveGLogTextOnDoorOpen;

        // Designer-set persisted OCX state; a plain control has nothing to restore from it.
        public AxHost.State OcxState { get; set; }

        // The real AxHost delays creating the OCX between these; this control has nothing to delay.
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// An AxHost wrapper throws InvalidActiveXStateException when a method is called before its
        /// ActiveX control has been created. This stub works at any time and creates its own window
        /// handle.
        /// </summary>
        public int OpenNetwork(int anNetworkPort)
        {
            // The events are posted with BeginInvoke, which needs a window handle; the designers
            // keep this control hidden, so its handle would otherwise never be created.
            if (!IsHandleCreated)
                CreateHandle();
            lock (mLock)
            {
                if (mListeners.ContainsKey(anNetworkPort))
                    return 1;
                TcpListener listener = new TcpListener(IPAddress.Any, anNetworkPort);
                try
                {
                    listener.Start();
                }
                catch (SocketException)
                {
                    return 0;
                }
                mListeners[anNetworkPort] = listener;
                Thread t = new Thread(() => AcceptLoop(listener, anNetworkPort));
                t.IsBackground = true;
                t.Name = "RealSvrOcxTcp accept " + anNetworkPort;
                t.Start();
            }
            return 1;
        }

        public void CloseNetwork(int anNetworkPort)
        {
            List<Connection> closing = new List<Connection>();
            lock (mLock)
            {
                TcpListener listener;
                if (mListeners.TryGetValue(anNetworkPort, out listener))
                {
                    mListeners.Remove(anNetworkPort);
                    listener.Stop();
                }
                foreach (Connection c in mConnections.Values)
                    if (c.ServerPort == anNetworkPort)
                        closing.Add(c);
            }
            foreach (Connection c in closing)
                c.Client.Close();
        }

        public int SendResponse(string astrClientIP, int anClientPort, string astrResponse)
        {
            return WriteLine(astrClientIP, anClientPort, "RESPONSE\t" + Escape(astrResponse));
        }

        public int SendRtLogResponseV3(string astrClientIP, int anClientPort, string astrResponse)
        {
            return WriteLine(astrClientIP, anClientPort, "RTLOGV3\t" + Escape(astrResponse));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                List<int> ports;
                lock (mLock)
                    ports = new List<int>(mListeners.Keys);
                foreach (int port in ports)
                    CloseNetwork(port);
            }
            base.Dispose(disposing);
        }

        private int WriteLine(string ip, int port, string line)
        {
            Connection c;
            lock (mLock)
            {
                if (!mConnections.TryGetValue(ip + ":" + port, out c))
                    return 0;
            }
            try
            {
                lock (c)
                {
                    c.Writer.Write(line + "\n");
                    c.Writer.Flush();
                }
                return 1;
            }
            catch (IOException)
            {
                return 0;
            }
            catch (ObjectDisposedException)
            {
                return 0;
            }
        }

        private void AcceptLoop(TcpListener listener, int serverPort)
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
                IPEndPoint remote = (IPEndPoint)client.Client.RemoteEndPoint;
                Connection c = new Connection();
                c.ServerPort = serverPort;
                c.Client = client;
                c.IP = remote.Address.ToString();
                c.Port = remote.Port;
                c.Writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
                lock (mLock)
                    mConnections[c.IP + ":" + c.Port] = c;
                Thread t = new Thread(() => ReadLoop(c));
                t.IsBackground = true;
                t.Name = "RealSvrOcxTcp client " + c.IP + ":" + c.Port;
                t.Start();
            }
        }

        private void ReadLoop(Connection c)
        {
            try
            {
                StreamReader reader = new StreamReader(c.Client.GetStream(), new UTF8Encoding(false));
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length == 0)
                        continue;
                    string error = Dispatch(c, line);
                    if (error != null)
                        WriteLine(c.IP, c.Port, "ERROR\t" + Escape(error));
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                lock (mLock)
                {
                    Connection current;
                    if (mConnections.TryGetValue(c.IP + ":" + c.Port, out current) && current == c)
                        mConnections.Remove(c.IP + ":" + c.Port);
                }
                c.Client.Close();
            }
        }

        // Reads one line and posts its event to the UI thread; returns an error text or null.
        private string Dispatch(Connection c, string line)
        {
            string[] f = line.Split('\t');
            for (int i = 0; i < f.Length; i++)
                f[i] = Unescape(f[i]);
            int enroll, device, verify;
            DateTime date;
            switch (f[0])
            {
                case "GLOG":
                    if (f.Length != 4 || !int.TryParse(f[1], out enroll) || !int.TryParse(f[2], out device) || !TryParseDate(f[3], out date))
                        return "GLOG needs <enroll> <device> <yyyyMMddHHmmss>";
                    Post(() =>
                    {
                        if (OnReceiveGLogData != null)
                            OnReceiveGLogData(this, new _DRealSvrOcxTcpEvents_OnReceiveGLogDataEvent(enroll, device, date));
                    });
                    return null;
                case "GLOGEXT":
                    if (f.Length != 5 || !int.TryParse(f[1], out enroll) || !int.TryParse(f[2], out device) || !TryParseDate(f[3], out date) || !int.TryParse(f[4], out verify))
                        return "GLOGEXT needs <enroll> <device> <yyyyMMddHHmmss> <verify mode>";
                    Post(() =>
                    {
                        if (OnReceiveGLogDataExtend != null)
                            OnReceiveGLogDataExtend(this, new _DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEvent(enroll, device, date, verify));
                    });
                    return null;
                case "TEXTIMAGE":
                    if (f.Length != 3)
                        return "TEXTIMAGE needs <log text> <image hex>";
                    Post(() =>
                    {
                        if (OnReceiveGLogTextAndImage != null)
                            OnReceiveGLogTextAndImage(this, new _DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEvent(f[1], f[2], c.IP, c.Port));
                    });
                    return null;
                case "DOOROPEN":
                    if (f.Length != 3)
                        return "DOOROPEN needs <log text> <image hex>";
                    Post(() =>
                    {
                        if (OnReceiveGLogTextOnDoorOpen != null)
                            OnReceiveGLogTextOnDoorOpen(this, new _DRealSvrOcxTcpEvents_OnReceiveGLogTextOnDoorOpenEvent(f[1], f[2], c.IP, c.Port));
                    });
                    return null;
                default:
                    return "unknown kind " + f[0];
            }
        }

        private void Post(MethodInvoker raise)
        {
            try
            {
                BeginInvoke(raise);
            }
            catch (InvalidOperationException)
            {
                // The window is gone (the form closed); nothing is left to raise the event on.
            }
        }

        private static bool TryParseDate(string s, out DateTime date)
        {
            return DateTime.TryParseExact(s, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        private static string Escape(string s)
        {
            if (s == null)
                return "";
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Unescape(string s)
        {
            if (s.IndexOf('\\') < 0)
                return s;
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char ch = s[i];
                if (ch == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'r' ? '\r' : n == 'n' ? '\n' : n);
                }
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }
    }
}
