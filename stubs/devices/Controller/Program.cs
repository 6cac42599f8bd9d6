// Stand-in for an FCARD access controller / face-fingerprint terminal, speaking the plain wire
// protocol of the DoNetDrive stand-in library (described at the top of
// stubs/DoNetDrive/Core/ConnectorAllocator.cs): one JSON object per line on TCP, per datagram on UDP.
// It keeps its persons (user code, name, card, password, fingerprint and face feature codes, photo),
// its records and its clock in memory, answers every command the library sends, sends keepalives
// (CmdIndex 34) and, when told on stdin, card/finger/face/password records (CmdIndex 1) and body
// temperatures (CmdIndex 4).
//
// Usage: mono Controller.exe [--sn SN] [--password FFFFFFFF] [--bind 127.0.0.1]
//                            [--udp [host:]port] [--udp-local port] [--tcp [host:]port] [--listen port]
//                            [--keepalive seconds] [--clock "yyyy-MM-dd HH:mm:ss"]
//   --udp      the UDP server (ConnectorAllocator + UDPServerDetail) to push keepalives and records to;
//              commands are answered on the same socket (bound to --bind:--udp-local, default any port)
//   --tcp      the TCP server (TCPServerDetail) to connect to, push to and take commands from
//   --listen   a TCP port on --bind where the library connects as a TCP client (TCPClientDetail);
//              records go to such a connection after it has sent BeginWatch
//   hosts default to 127.0.0.1; --keepalive defaults to 10 s; --clock sets the clock (default: this machine's).
// Lines on stdin: card|finger|face|pwd <usercode> [out] [photo.jpg], temp <tenths of a degree>,
//                 keepalive, persons, records, help, quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Controller
{
    internal class Person
    {
        public uint UserCode;
        public string Name = "", Dept = "", PCode = "", Password = "";
        public ulong Card;
        public int CardStatus, Identity, TimeGroup, EnterStatus;
        public DateTime Expiry = new DateTime(2099, 12, 31);
        public int OpenTimes = 65535;
        public long Holiday;
        public DateTime ReadCardDate = DateTime.MinValue;

        /// <summary>Photos (type 1) and feature codes (types 2, 4, 5) by "type/serial".</summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();

        public int FingerCount { get { return Files.Keys.Count(k => k.StartsWith("2/", StringComparison.Ordinal)); } }

        public bool HasFace { get { return Files.Keys.Any(k => k.StartsWith("1/", StringComparison.Ordinal) || k.StartsWith("4/", StringComparison.Ordinal) || k.StartsWith("5/", StringComparison.Ordinal)); } }
    }

    internal class Record
    {
        public int Serial;
        public uint UserCode;
        public int Code;
        public int AccessType;
        public DateTime Date;
        public byte[] Photo;
        public int Temperature;
        public bool Sent;
    }

    /// <summary>A way to the server: it carries the controller's messages out and commands in.</summary>
    internal abstract class Channel
    {
        public string Name;
        /// <summary>A server we push keepalives and records to.</summary>
        public bool Push;
        /// <summary>The library sent BeginWatch on this channel.</summary>
        public bool Watch;
        /// <summary>Records sent here arrive or fail visibly (TCP).</summary>
        public bool Reliable;

        public abstract bool Connected { get; }

        public abstract void Send(string line);
    }

    internal sealed class UdpChannel : Channel
    {
        private const int MaxDatagramText = 60000;
        private readonly UdpClient mSocket;
        private readonly IPEndPoint mServer;
        private readonly Dictionary<string, string[]> mParts = new Dictionary<string, string[]>();

        public UdpChannel(IPEndPoint local, IPEndPoint server)
        {
            mSocket = new UdpClient(local);
            mSocket.Client.ReceiveBufferSize = 1 << 20;
            mServer = server;
            Push = server != null;
            Name = "UDP " + mSocket.Client.LocalEndPoint + (server != null ? " -> " + server : "");
            new Thread(ReceiveLoop) { IsBackground = true }.Start();
        }

        public override bool Connected { get { return mServer != null; } }

        public override void Send(string line)
        {
            if (mServer != null) SendTo(mServer, line);
        }

        public void SendTo(IPEndPoint remote, string line)
        {
            if (Encoding.UTF8.GetByteCount(line) <= MaxDatagramText)
            {
                var data = Encoding.UTF8.GetBytes(line);
                mSocket.Send(data, data.Length, remote);
                return;
            }
            string pid = Guid.NewGuid().ToString("N");
            int size = MaxDatagramText / 2;
            int n = (line.Length + size - 1) / size;
            for (int i = 0; i < n; i++)
            {
                var part = new JObject { ["t"] = "part", ["pid"] = pid, ["i"] = i, ["n"] = n, ["d"] = line.Substring(i * size, Math.Min(size, line.Length - i * size)) };
                var data = Encoding.UTF8.GetBytes(part.ToString(Formatting.None));
                mSocket.Send(data, data.Length, remote);
            }
        }

        private void ReceiveLoop()
        {
            while (true)
            {
                var remote = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try { data = mSocket.Receive(ref remote); }
                catch (SocketException) { continue; }
                catch (ObjectDisposedException) { return; }
                string line = Encoding.UTF8.GetString(data);
                if (line.StartsWith("{\"t\":\"part\"", StringComparison.Ordinal))
                {
                    line = Reassemble(remote, line);
                    if (line == null) continue;
                }
                var from = remote;
                Program.OnMessage(this, line, reply => SendTo(from, reply));
            }
        }

        private string Reassemble(IPEndPoint remote, string line)
        {
            var part = Program.Parse(line);
            string key = remote + "/" + (string)part["pid"];
            int n = (int)part["n"], i = (int)part["i"];
            if (!mParts.TryGetValue(key, out var parts)) mParts[key] = parts = new string[n];
            parts[i] = (string)part["d"];
            if (parts.Any(p => p == null)) return null;
            mParts.Remove(key);
            return string.Concat(parts);
        }
    }

    internal sealed class TcpChannel : Channel
    {
        private readonly object mSendLock = new object();
        private TcpClient mClient;
        private Stream mStream;

        public override bool Connected { get { return mStream != null; } }

        public TcpChannel(TcpClient client)
        {
            mClient = client;
            mStream = client.GetStream();
            Reliable = true;
        }

        /// <summary>Reads commands from the connection until it closes.</summary>
        public void Run()
        {
            try
            {
                var reader = new StreamReader(mStream, new UTF8Encoding(false));
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length > 0) Program.OnMessage(this, line, Send);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            lock (mSendLock)
            {
                mStream = null;
                Watch = false;
            }
            mClient.Close();
        }

        public override void Send(string line)
        {
            lock (mSendLock)
            {
                if (mStream == null) throw new IOException("not connected");
                var data = Encoding.UTF8.GetBytes(line + "\n");
                mStream.Write(data, 0, data.Length);
            }
        }
    }

    internal static class Program
    {
        private static readonly object Lock = new object();
        private static readonly Dictionary<uint, Person> Persons = new Dictionary<uint, Person>();
        private static readonly List<Record> Records = new List<Record>();
        private static readonly List<Channel> Channels = new List<Channel>();
        private static string SN = "FC-8900H00000001";
        private static string Password = "FFFFFFFF";
        private static TimeSpan ClockOffset = TimeSpan.Zero;
        private static int NextSerial = 1;
        private static bool OfflinePush;
        private static DateTime LastAnswer = DateTime.MinValue;
        private static int KeepaliveSeconds = 10;

        private static DateTime Now { get { return DateTime.Now + ClockOffset; } }

        /// <summary>The server has answered a keepalive lately, so records sent over UDP reach it.</summary>
        private static bool Online { get { return (DateTime.Now - LastAnswer).TotalSeconds <= KeepaliveSeconds * 3; } }

        private static int Main(string[] args)
        {
            string bind = "127.0.0.1", udp = null, tcp = null;
            int udpLocal = 0, listen = 0;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string a = args[i];
                    string v = i + 1 < args.Length ? args[i + 1] : null;
                    switch (a)
                    {
                        case "--sn": SN = v; i++; break;
                        case "--password": Password = v.ToUpperInvariant(); i++; break;
                        case "--bind": bind = v; i++; break;
                        case "--udp": udp = v; i++; break;
                        case "--udp-local": udpLocal = int.Parse(v); i++; break;
                        case "--tcp": tcp = v; i++; break;
                        case "--listen": listen = int.Parse(v); i++; break;
                        case "--keepalive": KeepaliveSeconds = int.Parse(v); i++; break;
                        case "--clock": ClockOffset = ParseDate(v) - DateTime.Now; i++; break;
                        default: throw new ArgumentException("unknown option " + a);
                    }
                }
                if (udp == null && tcp == null && listen == 0) throw new ArgumentException("give --udp, --tcp and/or --listen");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("usage: Controller.exe [--sn SN] [--password FFFFFFFF] [--bind 127.0.0.1] [--udp [host:]port] [--udp-local port] [--tcp [host:]port] [--listen port] [--keepalive seconds] [--clock \"yyyy-MM-dd HH:mm:ss\"]");
                return 2;
            }

            Log("controller " + SN + " password " + Password);
            if (udp != null || udpLocal != 0)
            {
                var ch = new UdpChannel(new IPEndPoint(IPAddress.Parse(bind), udpLocal), udp == null ? null : ParseEndPoint(udp));
                lock (Lock) Channels.Add(ch);
                Log("channel " + ch.Name);
            }
            if (tcp != null)
            {
                var server = ParseEndPoint(tcp);
                new Thread(() => TcpPushLoop(server)) { IsBackground = true }.Start();
            }
            if (listen != 0)
            {
                var listener = new TcpListener(IPAddress.Parse(bind), listen);
                listener.Start();
                Log("listening on TCP " + listener.LocalEndpoint);
                new Thread(() => AcceptLoop(listener)) { IsBackground = true }.Start();
            }
            new Thread(KeepaliveLoop) { IsBackground = true }.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    if (!Command(line.Trim())) break;
                }
                catch (Exception ex)
                {
                    Log("error: " + ex.Message);
                }
            }
            return 0;
        }

        private static IPEndPoint ParseEndPoint(string s)
        {
            int colon = s.LastIndexOf(':');
            string host = colon < 0 ? "127.0.0.1" : s.Substring(0, colon);
            int port = int.Parse(colon < 0 ? s : s.Substring(colon + 1));
            IPAddress ip;
            if (!IPAddress.TryParse(host, out ip)) ip = Dns.GetHostAddresses(host).First(x => x.AddressFamily == AddressFamily.InterNetwork);
            return new IPEndPoint(ip, port);
        }

        private static void Log(string s)
        {
            lock (Console.Out) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + s);
        }

        #region channels

        private static void TcpPushLoop(IPEndPoint server)
        {
            while (true)
            {
                var client = new TcpClient(AddressFamily.InterNetwork);
                try
                {
                    client.Connect(server);
                }
                catch (SocketException)
                {
                    client.Close();
                    Thread.Sleep(3000);
                    continue;
                }
                var ch = new TcpChannel(client) { Push = true, Name = "TCP " + client.Client.LocalEndPoint + " -> " + server };
                lock (Lock) Channels.Add(ch);
                Log("connected: " + ch.Name);
                SendKeepalive(ch);
                ch.Run();
                lock (Lock) Channels.Remove(ch);
                Log("disconnected: " + ch.Name);
                Thread.Sleep(3000);
            }
        }

        private static void AcceptLoop(TcpListener listener)
        {
            while (true)
            {
                var client = listener.AcceptTcpClient();
                var ch = new TcpChannel(client) { Name = "TCP " + client.Client.LocalEndPoint + " <- " + client.Client.RemoteEndPoint };
                lock (Lock) Channels.Add(ch);
                Log("accepted: " + ch.Name);
                new Thread(() =>
                {
                    ch.Run();
                    lock (Lock) Channels.Remove(ch);
                    Log("closed: " + ch.Name);
                }) { IsBackground = true }.Start();
            }
        }

        private static void KeepaliveLoop()
        {
            while (true)
            {
                Channel[] push;
                lock (Lock) push = Channels.Where(c => c.Push && c.Connected).ToArray();
                foreach (var ch in push) SendKeepalive(ch);
                Thread.Sleep(KeepaliveSeconds * 1000);
            }
        }

        private static void SendKeepalive(Channel ch)
        {
            var ev = new JObject { ["t"] = "event", ["sn"] = SN, ["cmdIndex"] = 34, ["type"] = 0, ["code"] = 0, ["serial"] = 0, ["date"] = Date(Now) };
            try
            {
                ch.Send(ev.ToString(Formatting.None));
                Log("keepalive -> " + ch.Name);
            }
            catch (Exception ex)
            {
                Log("keepalive failed on " + ch.Name + ": " + ex.Message);
            }
        }

        /// <summary>Sends an unasked message to every server that has us; true when one surely got it.</summary>
        private static bool SendEvent(JObject ev)
        {
            Channel[] targets;
            lock (Lock) targets = Channels.Where(c => (c.Push && c.Connected) || c.Watch).ToArray();
            bool delivered = false;
            foreach (var ch in targets)
            {
                try
                {
                    ch.Send(ev.ToString(Formatting.None));
                    Log("event " + ev["cmdIndex"] + " -> " + ch.Name);
                    if (ch.Reliable || Online) delivered = true;
                }
                catch (Exception ex)
                {
                    Log("event failed on " + ch.Name + ": " + ex.Message);
                }
            }
            return delivered;
        }

        private static JObject RecordEvent(Record r)
        {
            return new JObject
            {
                ["t"] = "event", ["sn"] = SN, ["cmdIndex"] = 1, ["type"] = 1, ["code"] = r.Code,
                ["userCode"] = r.UserCode, ["accessType"] = r.AccessType, ["photo"] = r.Photo != null ? 1 : 0,
                ["serial"] = r.Serial, ["record"] = r.Serial, ["date"] = Date(r.Date)
            };
        }

        private static void PushOfflineRecords()
        {
            List<Record> unsent;
            lock (Lock) unsent = Records.Where(r => !r.Sent).ToList();
            foreach (var r in unsent)
            {
                if (!SendEvent(RecordEvent(r))) return;
                r.Sent = true;
            }
        }

        #endregion

        #region stdin

        private static bool Command(string line)
        {
            if (line.Length == 0) return true;
            var w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            switch (w[0].ToLowerInvariant())
            {
                case "card": MakeRecord(w, 1); break;
                case "finger": MakeRecord(w, 2); break;
                case "face": MakeRecord(w, 3); break;
                case "pwd": MakeRecord(w, 10); break;
                case "temp":
                    {
                        Record last;
                        lock (Lock) last = Records.LastOrDefault();
                        if (last == null) { Log("no record to take a temperature for"); break; }
                        last.Temperature = int.Parse(w[1]);
                        SendEvent(new JObject { ["t"] = "event", ["sn"] = SN, ["cmdIndex"] = 4, ["type"] = 1, ["code"] = 0, ["serial"] = last.Serial, ["temp"] = last.Temperature, ["date"] = Date(last.Date) });
                        break;
                    }
                case "keepalive":
                    {
                        Channel[] push;
                        lock (Lock) push = Channels.Where(c => c.Push && c.Connected).ToArray();
                        foreach (var ch in push) SendKeepalive(ch);
                        break;
                    }
                case "persons":
                    lock (Lock)
                    {
                        foreach (var p in Persons.Values.OrderBy(x => x.UserCode))
                            Log(string.Format("person {0} '{1}' card {2} pwd '{3}' admin {4} fingers {5} face {6}", p.UserCode, p.Name, p.Card, p.Password, p.Identity, p.FingerCount, p.HasFace));
                        Log(Persons.Count + " person(s)");
                    }
                    break;
                case "records":
                    lock (Lock)
                    {
                        foreach (var r in Records)
                            Log(string.Format("record {0} user {1} code {2} {3} photo {4} sent {5}", r.Serial, r.UserCode, r.Code, Date(r.Date), r.Photo != null, r.Sent));
                        Log(Records.Count + " record(s)");
                    }
                    break;
                case "quit":
                case "exit":
                    return false;
                default:
                    Log("commands: card|finger|face|pwd <usercode> [out] [photo.jpg], temp <tenths>, keepalive, persons, records, quit");
                    break;
            }
            return true;
        }

        private static void MakeRecord(string[] w, int code)
        {
            var r = new Record { UserCode = uint.Parse(w[1]), Code = code, AccessType = 1, Date = Now };
            string photoFile = null;
            for (int i = 2; i < w.Length; i++)
            {
                if (w[i].Equals("out", StringComparison.OrdinalIgnoreCase)) r.AccessType = 2;
                else photoFile = w[i];
            }
            lock (Lock)
            {
                Person p;
                if (Persons.TryGetValue(r.UserCode, out p))
                {
                    p.ReadCardDate = r.Date;
                    // A face record is snapped by the terminal; without a file given, the person's
                    // enrolled photo stands in for the snapshot.
                    if (code == 3 && photoFile == null && p.Files.TryGetValue("1/1", out var enrolled)) r.Photo = enrolled;
                }
                else
                {
                    Log("note: user " + r.UserCode + " is not enrolled here");
                }
                if (photoFile != null) r.Photo = File.ReadAllBytes(photoFile);
                r.Serial = NextSerial++;
                Records.Add(r);
            }
            r.Sent = SendEvent(RecordEvent(r));
            if (!r.Sent) Log("record " + r.Serial + " kept for later (no server has us)");
        }

        #endregion

        #region commands from the library

        internal static void OnMessage(Channel ch, string line, Action<string> reply)
        {
            JObject msg;
            try { msg = Parse(line); }
            catch (JsonException) { Log("bad message on " + ch.Name); return; }
            if ((string)msg["t"] != "cmd") return;
            long id = (long)msg["id"];
            string cmd = (string)msg["cmd"];
            JObject answer;
            try
            {
                answer = Execute(ch, msg, cmd, id, reply);
            }
            catch (Exception ex)
            {
                answer = Error(ex.Message);
            }
            answer["t"] = "reply";
            answer["id"] = id;
            answer["sn"] = SN;
            Log(string.Format("{0} (id {1}) on {2} -> {3}", cmd, id, ch.Name, Summary(answer)));
            reply(answer.ToString(Formatting.None));
            if (cmd == "ConnectTestResponse" && OfflinePush) PushOfflineRecords();
        }

        /// <summary>Dates stay text ("yyyy-MM-dd HH:mm:ss").</summary>
        internal static JObject Parse(string line)
        {
            return JsonConvert.DeserializeObject<JObject>(line, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
        }

        private static string Summary(JObject answer)
        {
            if (!(bool)answer["ok"]) return "error " + answer["err"];
            var parts = answer.Properties().Where(p => p.Name != "t" && p.Name != "id" && p.Name != "sn" && p.Name != "ok")
                .Select(p => p.Name + "=" + (p.Value.Type == JTokenType.Array ? "[" + ((JArray)p.Value).Count + "]" : p.Value.Type == JTokenType.String && ((string)p.Value).Length > 40 ? "(" + ((string)p.Value).Length + " chars)" : p.Value.ToString(Formatting.None)));
            return "ok " + string.Join(" ", parts);
        }

        private static JObject Ok() { return new JObject { ["ok"] = true }; }

        private static JObject Error(string err) { return new JObject { ["ok"] = false, ["err"] = err }; }

        private static JObject Execute(Channel ch, JObject msg, string cmd, long id, Action<string> reply)
        {
            if (!string.Equals((string)msg["pwd"], Password, StringComparison.OrdinalIgnoreCase)) return Error("password");
            // An empty SN means whichever controller is at the other end of the connection.
            string sn = (string)msg["sn"];
            if (cmd != "ReadSN" && !string.IsNullOrEmpty(sn) && sn != SN) return Error("sn");
            switch (cmd)
            {
                case "ReadSN":
                    return new JObject { ["ok"] = true, ["sn"] = SN };
                case "ReadConnectPassword":
                    return new JObject { ["ok"] = true, ["password"] = Password };
                case "WriteConnectPassword":
                    {
                        string pwd = ((string)msg["password"] ?? "").ToUpperInvariant();
                        if (pwd.Length != 8 || !pwd.All(Uri.IsHexDigit)) return Error("a password is eight hex digits");
                        Password = pwd;
                        return Ok();
                    }
                case "ResetConnectPassword":
                    Password = "FFFFFFFF";
                    return Ok();
                case "WriteDatetime":
                    // The clock is only an offset from this machine's clock, held in memory, so
                    // restarting the program loses the time the library wrote.
                    ClockOffset = ParseDate((string)msg["time"]) - DateTime.Now;
                    return new JObject { ["ok"] = true, ["time"] = Date(Now) };
                case "BeginWatch":
                    ch.Watch = true;
                    return Ok();
                case "WriteOfflineRecordPush":
                    OfflinePush = (bool)msg["use"];
                    return Ok();
                case "ConnectTestResponse":
                    LastAnswer = DateTime.Now;
                    return Ok();
                case "TransactionDatabaseEmpty":
                    lock (Lock)
                    {
                        int n = Records.Count;
                        Records.Clear();
                        return new JObject { ["ok"] = true, ["deleted"] = n };
                    }
                case "AddPerson":
                    {
                        var failed = new JArray();
                        lock (Lock)
                        {
                            foreach (JObject jp in (JArray)msg["persons"])
                            {
                                if (!StorePerson(jp)) failed.Add((uint)jp["userCode"]);
                            }
                        }
                        return new JObject { ["ok"] = true, ["failed"] = failed };
                    }
                case "DeletePerson":
                    {
                        var failed = new JArray();
                        lock (Lock)
                        {
                            foreach (var code in (JArray)msg["userCodes"])
                            {
                                if (!Persons.Remove((uint)code)) failed.Add((uint)code);
                            }
                        }
                        return new JObject { ["ok"] = true, ["failed"] = failed };
                    }
                case "ReadPersonDataBase":
                    {
                        var list = new JArray();
                        lock (Lock)
                        {
                            foreach (var p in Persons.Values.OrderBy(x => x.UserCode)) list.Add(PersonToJson(p));
                        }
                        return new JObject { ["ok"] = true, ["persons"] = list };
                    }
                case "ClearPersonDataBase":
                    lock (Lock)
                    {
                        int n = Persons.Count;
                        Persons.Clear();
                        return new JObject { ["ok"] = true, ["deleted"] = n };
                    }
                case "AddPersonAndImage":
                    {
                        if ((bool?)msg["waitRepeat"] == true) reply(new JObject { ["t"] = "progress", ["id"] = id }.ToString(Formatting.None));
                        var jp = (JObject)msg["person"];
                        byte[] data = Convert.FromBase64String((string)msg["data"] ?? "");
                        var failed = new JArray();
                        lock (Lock)
                        {
                            // Type 1 is a face photo; the terminal takes only a JPEG.
                            bool isJpeg = data.Length > 3 && data[0] == 0xFF && data[1] == 0xD8;
                            if ((int)msg["dataType"] != 1 || !isJpeg || !StorePerson(jp))
                                failed.Add((uint)jp["userCode"]);
                            else
                                Persons[(uint)jp["userCode"]].Files["1/1"] = data;
                        }
                        return new JObject { ["ok"] = true, ["failed"] = failed };
                    }
                case "ReadFile":
                    return ReadFile((int)msg["userCode"], (int)msg["type"], (int)msg["serial"]);
                case "WriteFile":
                    {
                        byte[] data = Convert.FromBase64String((string)msg["data"] ?? "");
                        if (Crc32(data) != (uint)msg["crc"]) return new JObject { ["ok"] = true, ["result"] = 0 };
                        lock (Lock)
                        {
                            Person p;
                            int type = (int)msg["type"];
                            if (!Persons.TryGetValue((uint)(int)msg["userCode"], out p) || type == 3) return new JObject { ["ok"] = true, ["result"] = 0 };
                            p.Files[type + "/" + (int)msg["serial"]] = data;
                        }
                        return new JObject { ["ok"] = true, ["result"] = 1 };
                    }
                default:
                    return Error("unknown command " + cmd);
            }
        }

        private static JObject ReadFile(int userCode, int type, int serial)
        {
            byte[] data = null;
            lock (Lock)
            {
                if (type == 3)
                {
                    // A record photo: the user code names the record.
                    var r = Records.FirstOrDefault(x => x.Serial == userCode);
                    if (r != null) data = r.Photo;
                }
                else
                {
                    Person p;
                    if (Persons.TryGetValue((uint)userCode, out p)) p.Files.TryGetValue(type + "/" + serial, out data);
                }
            }
            var answer = new JObject { ["ok"] = true, ["userCode"] = userCode, ["type"] = type, ["serial"] = serial };
            if (data == null)
            {
                answer["fileHandle"] = 0;
                return answer;
            }
            answer["fileHandle"] = (type << 24) | (userCode & 0xFFFFFF);
            answer["data"] = Convert.ToBase64String(data);
            answer["crc"] = Crc32(data);
            return answer;
        }

        /// <summary>Adds or updates a person; its photos and feature codes stay.</summary>
        private static bool StorePerson(JObject jp)
        {
            uint code = (uint)jp["userCode"];
            if (code == 0) return false;
            Person p;
            if (!Persons.TryGetValue(code, out p)) Persons[code] = p = new Person { UserCode = code };
            p.Name = (string)jp["name"] ?? "";
            p.Dept = (string)jp["dept"] ?? "";
            p.PCode = (string)jp["pcode"] ?? "";
            p.Card = (ulong)jp["card"];
            p.Password = (string)jp["password"] ?? "";
            p.CardStatus = (int)jp["cardStatus"];
            p.Identity = (int)jp["identity"];
            p.Expiry = ParseDate((string)jp["expiry"]);
            p.OpenTimes = (int)jp["openTimes"];
            p.TimeGroup = (int)jp["timeGroup"];
            p.Holiday = (long)jp["holiday"];
            p.EnterStatus = (int)jp["enterStatus"];
            return true;
        }

        private static JObject PersonToJson(Person p)
        {
            return new JObject
            {
                ["userCode"] = p.UserCode, ["name"] = p.Name, ["dept"] = p.Dept, ["pcode"] = p.PCode, ["card"] = p.Card,
                ["password"] = p.Password, ["cardStatus"] = p.CardStatus, ["identity"] = p.Identity, ["expiry"] = Date(p.Expiry),
                ["openTimes"] = p.OpenTimes, ["timeGroup"] = p.TimeGroup, ["holiday"] = p.Holiday, ["enterStatus"] = p.EnterStatus,
                ["fingerCount"] = p.FingerCount, ["face"] = p.HasFace,
                ["readCardDate"] = p.ReadCardDate == DateTime.MinValue ? null : Date(p.ReadCardDate)
            };
        }

        private static string Date(DateTime d)
        {
            return d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private static DateTime ParseDate(string s)
        {
            return DateTime.ParseExact(s, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320u ^ (crc >> 1) : crc >> 1;
            }
            return crc ^ 0xFFFFFFFFu;
        }

        #endregion
    }
}
