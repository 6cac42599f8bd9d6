// Device stand-in: a cloud attendance terminal for the program's websocket server (WebSocketLoader,
// started on port 7788 at login). It connects as a websocket client, registers ("reg" with its serial
// number), pushes punches ("sendlog") and users enrolled on it ("senduser"), and answers the commands the
// server sends (getuserlist, getuserinfo, getallusers, setuserinfo, deleteuser, cleanuser, getusername,
// setusername, enableuser, getnewlog, getalllog, cleanlog, initsys, cleanadmin, settime, enabledevice,
// disabledevice, getdevinfo, setdevinfo, opendoor, reboot, adduser, setdevlock, getdevlock, setuserlock,
// getuserlock, deleteuserlock, cleanuserlock) with the JSON replies WebSocketLoader reads. Users (their
// fingerprint templates 0-9, password 10, card 11, name, admin level), logs and the clock are kept in
// memory. Every message is printed: ">> " sent, "<< " received. It reconnects every 3 s while the
// server is away.
//
// Usage: mono CloudTerminal.exe [ws://127.0.0.1:7788] [SERIAL] [--users N] [--logs N]
//   --users N  demo users 1..N, each with fingerprint 0, password 10 (1000+id) and card 11 (5000000+id)
//   --logs N   N demo punches already held (for getnewlog/getalllog), today from 08:00, 5 minutes apart
// Lines on stdin:
//   punch ID [yyyy-MM-dd HH:mm:ss] [MODE]   (or just ID) a punch now or at that time, pushed with sendlog
//   enroll ID BACKUPNUM [RECORD] [ADMIN]     a user record enrolled here, pushed with senduser
//   users | logs | help | quit
// Pages: getuserlist/getnewlog/getalllog answer 40 records a message ("from" the first record's
// position, "to" the position after the last; the server asks for more while to < count);
// getallusers answers one record a message ("index" 1..count).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudTerminal
{
    internal class User
    {
        public int EnrollId;
        public string Name = "";
        public int Admin;
        public bool Enabled = true;
        // backup number -> record: a template string (0-9) or a number (10 password, 11 card)
        public SortedDictionary<int, JToken> Records = new SortedDictionary<int, JToken>();
    }

    internal class Log
    {
        public int EnrollId, Mode;
        public DateTime Time;
        public bool New = true;
    }

    internal static class Program
    {
        private const int PageSize = 40;
        private static readonly object Sync = new object();
        private static readonly SortedDictionary<int, User> Users = new SortedDictionary<int, User>();
        private static readonly List<Log> Logs = new List<Log>();
        private static readonly Dictionary<string, JToken> DevInfo = new Dictionary<string, JToken>();
        private static readonly Dictionary<int, JObject> UserLocks = new Dictionary<int, JObject>();
        private static JObject mDevLock;
        private static string mUrl = "ws://127.0.0.1:7788", mSn = "CT0000000001";
        private static TimeSpan mClockOffset = TimeSpan.Zero;
        private static bool mDisabled;
        private static ClientWebSocket mSocket;
        // getuserlist / getallusers / getnewlog / getalllog: what the last "stn":true request listed, and how far it got
        private static readonly Dictionary<string, System.Collections.IList> Snapshots = new Dictionary<string, System.Collections.IList>();
        private static readonly Dictionary<string, int> Cursors = new Dictionary<string, int>();

        private static int Main(string[] args)
        {
            int demoUsers = 0, demoLogs = 0;
            List<string> plain = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--users" && i + 1 < args.Length) demoUsers = int.Parse(args[++i]);
                else if (args[i] == "--logs" && i + 1 < args.Length) demoLogs = int.Parse(args[++i]);
                else plain.Add(args[i]);
            }
            if (plain.Count > 0) mUrl = plain[0];
            if (plain.Count > 1) mSn = plain[1];
            foreach (string k in new[] { "deviceid", "language", "volume", "screensaver", "verifymode", "sleep", "userfpnum", "loghint", "reverifytime" })
                DevInfo[k] = k == "volume" ? 6 : k == "userfpnum" ? 3 : k == "loghint" ? 1000 : k == "reverifytime" ? 5 : 1;

            for (int id = 1; id <= demoUsers; id++)
            {
                User u = new User { EnrollId = id, Name = "User " + id };
                u.Records[0] = Template(id, 0);
                u.Records[10] = 1000 + id;
                u.Records[11] = 5000000 + id;
                Users[id] = u;
            }
            for (int i = 0; i < demoLogs; i++)
                Logs.Add(new Log { EnrollId = demoUsers > 0 ? i % demoUsers + 1 : 1, Time = DateTime.Today.AddHours(8).AddMinutes(5 * i), Mode = 1 });

            Thread input = new Thread(ReadInput);
            input.IsBackground = true;
            input.Start();

            while (true)
            {
                ClientWebSocket ws = new ClientWebSocket();
                try
                {
                    ws.ConnectAsync(new Uri(mUrl), CancellationToken.None).Wait();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("cannot connect to " + mUrl + ": " + Inner(ex).Message + "; retrying in 3 s");
                    Thread.Sleep(3000);
                    continue;
                }
                Console.WriteLine("connected to " + mUrl + " as " + mSn);
                mSocket = ws;
                Register();
                try
                {
                    Receive(ws);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("connection lost: " + Inner(ex).Message);
                }
                mSocket = null;
                Console.WriteLine("disconnected; reconnecting in 3 s");
                Thread.Sleep(3000);
            }
        }

        private static Exception Inner(Exception ex)
        {
            while (ex.InnerException != null) ex = ex.InnerException;
            return ex;
        }

        private static DateTime Now()
        {
            return DateTime.Now + mClockOffset;
        }

        private static string Time(DateTime t)
        {
            return t.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        // A fingerprint template as the terminal's algorithm would give it: bytes derived from user and finger.
        private static string Template(int id, int finger)
        {
            byte[] b = new byte[48];
            for (int i = 0; i < b.Length; i++) b[i] = (byte)(id * 31 + finger * 7 + i * 13);
            return Convert.ToBase64String(b);
        }

        private static JToken NewRecord(int id, int backupnum)
        {
            if (backupnum == 10) return 1000 + id;
            if (backupnum == 11) return 5000000 + id;
            return Template(id, backupnum);
        }

        private static void Send(JObject message)
        {
            ClientWebSocket ws = mSocket;
            string text = message.ToString(Formatting.None);
            if (ws == null || ws.State != WebSocketState.Open)
            {
                Console.WriteLine("not connected; not sent: " + text);
                return;
            }
            lock (ws)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                ws.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None).Wait();
            }
            Console.WriteLine(">> " + text);
        }

        private static void Register()
        {
            JObject devinfo;
            lock (Sync)
            {
                IEnumerable<int> backups = Users.Values.SelectMany(u => u.Records.Keys).ToList();
                devinfo = new JObject
                {
                    ["modelname"] = "CloudTerminal", ["usersize"] = 3000, ["fpsize"] = 3000, ["cardsize"] = 3000,
                    ["pwdsize"] = 3000, ["logsize"] = 100000, ["useduser"] = Users.Count,
                    ["usedfp"] = backups.Count(b => b < 10), ["usedcard"] = backups.Count(b => b == 11),
                    ["usedpwd"] = backups.Count(b => b == 10), ["usedlog"] = Logs.Count,
                    ["usednewlog"] = Logs.Count(l => l.New), ["fpalgo"] = "stand-in", ["firmware"] = "CloudTerminal 1.0",
                    ["time"] = Time(Now())
                };
            }
            Send(new JObject { ["cmd"] = "reg", ["sn"] = mSn, ["devinfo"] = devinfo });
        }

        private static void Receive(ClientWebSocket ws)
        {
            byte[] buffer = new byte[8192];
            while (ws.State == WebSocketState.Open)
            {
                StringBuilder text = new StringBuilder();
                WebSocketReceiveResult r;
                do
                {
                    r = ws.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).Result;
                    if (r.MessageType == WebSocketMessageType.Close)
                    {
                        try { ws.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None).Wait(); } catch (Exception) { }
                        return;
                    }
                    text.Append(Encoding.UTF8.GetString(buffer, 0, r.Count));
                } while (!r.EndOfMessage);
                Console.WriteLine("<< " + text);
                JObject message;
                try
                {
                    message = JObject.Parse(text.ToString());
                }
                catch (JsonException ex)
                {
                    Console.WriteLine("not JSON: " + ex.Message);
                    continue;
                }
                if (message["cmd"] != null)
                {
                    try
                    {
                        Answer((string)message["cmd"], message);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("cannot answer " + message["cmd"] + ": " + Inner(ex).Message);
                    }
                }
                else if ((string)message["ret"] == "reg" && (bool?)message["result"] == true)
                    Console.WriteLine("registered as " + mSn);
            }
        }

        private static JObject Reply(string ret, bool result)
        {
            JObject reply = new JObject { ["ret"] = ret, ["result"] = result };
            if (!result) reply["reason"] = 1;
            return reply;
        }

        // The next page (or, for getallusers, record) of the list a "stn":true request started.
        private static List<T> Next<T>(string cmd, JObject m, Func<List<T>> list, int size, out int from, out int count)
        {
            if ((bool?)m["stn"] != false || !Snapshots.ContainsKey(cmd))
            {
                Snapshots[cmd] = list();
                Cursors[cmd] = 0;
            }
            List<T> all = (List<T>)Snapshots[cmd];
            from = Cursors[cmd];
            count = all.Count;
            List<T> page = all.Skip(from).Take(size).ToList();
            Cursors[cmd] = from + page.Count;
            return page;
        }

        private static List<KeyValuePair<User, int>> UserRecords()
        {
            return Users.Values.SelectMany(u => u.Records.Keys.Select(b => new KeyValuePair<User, int>(u, b))).ToList();
        }

        private static JObject UserRecord(JObject reply, User u, int backupnum)
        {
            reply["enrollid"] = u.EnrollId;
            reply["name"] = u.Name;
            reply["backupnum"] = backupnum;
            reply["admin"] = u.Admin;
            reply["record"] = u.Records[backupnum];
            return reply;
        }

        private static JObject LogRecord(Log l)
        {
            return new JObject { ["enrollid"] = l.EnrollId, ["time"] = Time(l.Time), ["mode"] = l.Mode, ["inout"] = 0, ["event"] = 0 };
        }

        private static User GetOrAdd(int id)
        {
            User u;
            if (!Users.TryGetValue(id, out u))
                Users[id] = u = new User { EnrollId = id };
            return u;
        }

        private static void Answer(string cmd, JObject m)
        {
            JObject reply;
            User u;
            int id = (int?)m["enrollid"] ?? 0;
            int backupnum = (int?)m["backupnum"] ?? -1;
            int from, count;
            lock (Sync)
            {
                switch (cmd)
                {
                    case "getuserlist":
                        {
                            var page = Next(cmd, m, UserRecords, PageSize, out from, out count);
                            reply = Reply(cmd, count == 0 || page.Count > 0);
                            if (count == 0 || page.Count > 0)
                            {
                                reply["count"] = count;
                                reply["from"] = from;
                                reply["to"] = from + page.Count;
                                reply["record"] = new JArray(page.Select(p => new JObject { ["enrollid"] = p.Key.EnrollId, ["admin"] = p.Key.Admin, ["backupnum"] = p.Value }));
                            }
                        }
                        break;
                    case "getallusers":
                        {
                            var page = Next(cmd, m, UserRecords, 1, out from, out count);
                            reply = Reply(cmd, page.Count > 0);
                            reply["sn"] = mSn;
                            if (page.Count > 0)
                            {
                                reply["count"] = count;
                                reply["index"] = from + 1;
                                UserRecord(reply, page[0].Key, page[0].Value);
                            }
                        }
                        break;
                    case "getuserinfo":
                        reply = Users.TryGetValue(id, out u) && u.Records.ContainsKey(backupnum)
                            ? UserRecord(Reply(cmd, true), u, backupnum) : Reply(cmd, false);
                        break;
                    case "setuserinfo":
                        if (id > 0 && backupnum >= 0 && backupnum <= 11 && m["record"] != null)
                        {
                            u = GetOrAdd(id);
                            if (!string.IsNullOrEmpty((string)m["name"])) u.Name = (string)m["name"];
                            u.Admin = (int?)m["admin"] ?? 0;
                            u.Records[backupnum] = m["record"];
                            reply = Reply(cmd, true);
                        }
                        else
                            reply = Reply(cmd, false);
                        break;
                    case "deleteuser":
                        if (backupnum == 13)
                            reply = Reply(cmd, Users.Remove(id));
                        else
                            reply = Reply(cmd, Users.TryGetValue(id, out u) && u.Records.Remove(backupnum));
                        break;
                    case "cleanuser":
                        Users.Clear();
                        reply = Reply(cmd, true);
                        break;
                    case "cleanlog":
                        Logs.Clear();
                        reply = Reply(cmd, true);
                        break;
                    case "initsys":
                        Users.Clear();
                        Logs.Clear();
                        reply = Reply(cmd, true);
                        break;
                    case "cleanadmin":
                        foreach (User each in Users.Values) each.Admin = 0;
                        reply = Reply(cmd, true);
                        break;
                    case "getusername":
                        reply = Reply(cmd, Users.TryGetValue(id, out u));
                        if (u != null) reply["record"] = u.Name;
                        break;
                    case "setusername":
                        foreach (JToken r in m["record"] ?? new JArray())
                            GetOrAdd((int)r["enrollid"]).Name = (string)r["name"] ?? "";
                        reply = Reply(cmd, true);
                        break;
                    case "enableuser":
                        reply = Reply(cmd, Users.TryGetValue(id, out u));
                        if (u != null) u.Enabled = (int?)m["enflag"] == 1;
                        break;
                    case "getnewlog":
                    case "getalllog":
                        {
                            var page = Next(cmd, m, () => Logs.Where(l => cmd == "getalllog" || l.New).ToList(), PageSize, out from, out count);
                            reply = Reply(cmd, count == 0 || page.Count > 0);
                            if (count == 0 || page.Count > 0)
                            {
                                reply["count"] = count;
                                reply["from"] = from;
                                reply["to"] = from + page.Count;
                                reply["record"] = new JArray(page.Select(LogRecord));
                                if (cmd == "getnewlog") page.ForEach(l => l.New = false);
                            }
                        }
                        break;
                    case "settime":
                        {
                            DateTime t;
                            bool ok = DateTime.TryParse((string)m["cloudtime"], CultureInfo.InvariantCulture, DateTimeStyles.None, out t);
                            if (ok)
                            {
                                // The clock is only an offset from this machine's clock, held in
                                // memory, so restarting the program returns it to this machine's
                                // time instead of keeping the time the server set.
                                mClockOffset = t - DateTime.Now;
                                Console.WriteLine("clock set to " + Time(Now()));
                            }
                            reply = Reply(cmd, ok);
                        }
                        break;
                    case "disabledevice":
                    case "enabledevice":
                        mDisabled = cmd == "disabledevice";
                        Console.WriteLine(mDisabled ? "device disabled" : "device enabled");
                        reply = Reply(cmd, true);
                        break;
                    case "getdevinfo":
                        reply = Reply(cmd, true);
                        foreach (var kv in DevInfo) reply[kv.Key] = kv.Value;
                        break;
                    case "setdevinfo":
                        foreach (string k in DevInfo.Keys.ToList())
                            if (m[k] != null) DevInfo[k] = m[k];
                        reply = Reply(cmd, true);
                        break;
                    case "opendoor":
                        // Only logged: no door output is driven, and the door number shows as "1"
                        // when the server sends none.
                        Console.WriteLine("door " + ((string)m["doornum"] ?? "1") + " opened");
                        reply = Reply(cmd, true);
                        break;
                    case "reboot":
                        // Only logged: a terminal would restart on this command, but the stub
                        // keeps running, keeps its websocket connection, and keeps its in-memory
                        // users and logs.
                        Console.WriteLine("reboot requested");
                        reply = Reply(cmd, true);
                        break;
                    case "adduser":
                        // Remote enrollment: the record the person gives at the terminal is sent with senduser.
                        if (id > 0 && backupnum >= 0 && backupnum <= 11)
                        {
                            u = GetOrAdd(id);
                            u.Admin = (int?)m["admin"] ?? 0;
                            u.Records[backupnum] = NewRecord(id, backupnum);
                            reply = Reply(cmd, true);
                        }
                        else
                            reply = Reply(cmd, false);
                        break;
                    case "setdevlock":
                        mDevLock = (JObject)m.DeepClone();
                        mDevLock.Remove("cmd");
                        reply = Reply(cmd, true);
                        break;
                    case "getdevlock":
                        reply = Reply(cmd, mDevLock != null);
                        if (mDevLock != null) reply.Merge(mDevLock);
                        break;
                    case "setuserlock":
                        foreach (JObject r in (m["record"] ?? new JArray()).OfType<JObject>())
                            UserLocks[(int)r["enrollid"]] = r;
                        reply = Reply(cmd, true);
                        break;
                    case "getuserlock":
                        reply = Reply(cmd, UserLocks.ContainsKey(id));
                        if (UserLocks.ContainsKey(id)) reply.Merge(UserLocks[id]);
                        break;
                    case "deleteuserlock":
                        reply = Reply(cmd, UserLocks.Remove(id));
                        break;
                    case "cleanuserlock":
                        UserLocks.Clear();
                        reply = Reply(cmd, true);
                        break;
                    default:
                        reply = Reply(cmd, false);
                        break;
                }
            }
            Send(reply);
            if (cmd == "adduser" && (bool)reply["result"])
                SendUser(id, backupnum);
        }

        private static void SendUser(int id, int backupnum)
        {
            JObject message;
            lock (Sync)
                message = UserRecord(new JObject { ["cmd"] = "senduser" }, Users[id], backupnum);
            Send(message);
        }

        private static void Punch(int id, DateTime time, int mode)
        {
            if (mDisabled)
            {
                Console.WriteLine("device disabled; punch refused");
                return;
            }
            Log log = new Log { EnrollId = id, Time = time, Mode = mode };
            int index;
            lock (Sync)
            {
                Logs.Add(log);
                index = Logs.Count;
            }
            Send(new JObject { ["cmd"] = "sendlog", ["sn"] = mSn, ["count"] = 1, ["logindex"] = index, ["record"] = new JArray(LogRecord(log)) });
        }

        private static void ReadInput()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                int id;
                try
                {
                    if (w[0] == "quit")
                        Environment.Exit(0);
                    else if (w[0] == "help")
                        Console.WriteLine("punch ID [yyyy-MM-dd HH:mm:ss] [MODE] | enroll ID BACKUPNUM [RECORD] [ADMIN] | users | logs | quit");
                    else if (w[0] == "users")
                        lock (Sync)
                            foreach (User u in Users.Values)
                                Console.WriteLine(u.EnrollId + " \"" + u.Name + "\" admin " + u.Admin + (u.Enabled ? "" : " disabled") + ": " + string.Join(", ", u.Records.Select(r => r.Key + "=" + r.Value)));
                    else if (w[0] == "logs")
                        lock (Sync)
                            foreach (Log l in Logs)
                                Console.WriteLine(l.EnrollId + " " + Time(l.Time) + " mode " + l.Mode + (l.New ? " new" : ""));
                    else if (w[0] == "enroll" && w.Length >= 3)
                    {
                        id = int.Parse(w[1]);
                        int backupnum = int.Parse(w[2]);
                        if (backupnum < 0 || backupnum > 11) throw new FormatException("backup number 0-11");
                        lock (Sync)
                        {
                            User u = GetOrAdd(id);
                            u.Records[backupnum] = w.Length > 3 ? (backupnum < 10 ? (JToken)w[3] : int.Parse(w[3])) : NewRecord(id, backupnum);
                            if (w.Length > 4) u.Admin = int.Parse(w[4]);
                        }
                        SendUser(id, backupnum);
                    }
                    else
                    {
                        int at = w[0] == "punch" ? 1 : 0;
                        id = int.Parse(w[at]);
                        DateTime time = Now();
                        int mode = 1;
                        if (w.Length >= at + 3)
                        {
                            time = DateTime.ParseExact(w[at + 1] + " " + w[at + 2], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                            if (w.Length >= at + 4) mode = int.Parse(w[at + 3]);
                        }
                        else if (w.Length == at + 2)
                            mode = int.Parse(w[at + 1]);
                        Punch(id, time, mode);
                    }
                }
                catch (FormatException ex)
                {
                    Console.WriteLine("? " + line + " (" + ex.Message + "; type help)");
                }
                catch (IndexOutOfRangeException)
                {
                    Console.WriteLine("? " + line + " (type help)");
                }
            }
        }
    }
}
