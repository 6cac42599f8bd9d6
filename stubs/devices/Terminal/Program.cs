// Device stand-in: an attendance terminal for the SDK stand-ins that Hardware Setup
// (RaltaTor.HardwareManagement1) uses: sbxpc.SBXPCDLL (SB family), Zaltezo._7.SyFunctions
// (B-500/B-520/K 30), AxFP_CLOCKLib.AxFP_CLOCK (TH/RT family, "fpclock") and AxLFWAttendLib.AxLFWAttend
// (T71F). It speaks the TerminalLink protocol (stubs/TerminalLink/TerminalLink.cs describes it at its
// top), keeps its users (id, name, privilege, enabled flag, card, password, fingerprint templates
// fp0..fp9, face, photo), its logs and its clock in memory, and prints every request and reply.
//
//   mono Terminal.exe [--port N] [--key N] [--sn TEXT] [--demo] [--dial HOST:PORT]
//   --port   TCP port it listens on at 127.0.0.1 (default 5005; use the device row's Port)
//   --key    communication password a connection must give (default: none asked)
//   --sn     serial number it reports (default TERM-<port>)
//   --demo   starts with three users and five logs
//   --dial   also connects out to HOST:PORT, again whenever that link ends (fpclock's server mode)
// Console: list | logs | punch ID [MODE] | present [CARD] (completes a remote enroll) | quit
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TerminalLink;

namespace Terminal
{
    /// <summary>
    /// Runs a console program that keeps users, logs and a clock offset in static memory and
    /// answers TerminalLink requests one line at a time. Main parses the options, then starts an
    /// accept thread and, with --dial, a thread that reconnects outward. Both hand each connection
    /// to Serve, which parses a line, runs Handle while holding the Gate lock and writes one reply
    /// per request until the peer sends bye or closes. Console commands take the same lock, so
    /// requests and console commands never change the shared state at the same time. A remote
    /// enroll that a request starts is finished only by the console's present command, which then
    /// stores the pending user into Users.
    /// </summary>
    internal class User
    {
        public int Id;
        public string Name = "";
        public int Priv;
        public bool Enabled = true;
        public string Card = "";
        public string Pwd = "";
        public byte[][] Fp = new byte[10][];
        public byte[] Face;
        public byte[] Photo;

        /// <summary>The credentials it holds, e.g. "fp0+fp3+card".</summary>
        public string Kinds()
        {
            List<string> kinds = new List<string>();
            for (int i = 0; i < 10; i++)
                if (Fp[i] != null) kinds.Add("fp" + i);
            if (Pwd != "") kinds.Add("pwd");
            if (Card != "") kinds.Add("card");
            if (Face != null) kinds.Add("face");
            return string.Join("+", kinds);
        }
    }

    internal class LogEntry
    {
        public int Id;
        public DateTime Time;
        public int Mode;
    }

    internal static class Program
    {
        private const int FpBytes = 354 * 4;
        private const int FaceBytes = 6917 * 4;

        private static readonly object Gate = new object();
        private static readonly SortedDictionary<int, User> Users = new SortedDictionary<int, User>();
        private static readonly List<LogEntry> Logs = new List<LogEntry>();
        private static readonly Random Scanner = new Random();
        private static TimeSpan mClockOffset;
        private static bool mEnabled = true;
        private static string mSerial;
        private static int? mKey;
        private static User mPendingUser;
        private static string mPendingKind;

        private static int Main(string[] args)
        {
            int port = 5005;
            string dial = null;
            bool demo = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
                else if (args[i] == "--key" && i + 1 < args.Length) mKey = int.Parse(args[++i]);
                else if (args[i] == "--sn" && i + 1 < args.Length) mSerial = args[++i];
                else if (args[i] == "--dial" && i + 1 < args.Length) dial = args[++i];
                else if (args[i] == "--demo") demo = true;
                else
                {
                    Console.Error.WriteLine("usage: Terminal.exe [--port N] [--key N] [--sn TEXT] [--demo] [--dial HOST:PORT]");
                    return 2;
                }
            }
            if (mSerial == null) mSerial = "TERM-" + port;
            if (demo) LoadDemo();

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Terminal " + mSerial + " listening on 127.0.0.1:" + port + ", " + Users.Count + " users, " + Logs.Count + " logs");
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            if (dial != null) new Thread(() => Dial(dial)) { IsBackground = true }.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit") return 0;
                Console.WriteLine(Command(line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)));
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static void Dial(string target)
        {
            string host = target.Substring(0, target.LastIndexOf(':'));
            int port = int.Parse(target.Substring(target.LastIndexOf(':') + 1));
            while (true)
            {
                try
                {
                    TcpClient client = new TcpClient(host, port);
                    Console.WriteLine("Dialled " + target);
                    Serve(client);
                }
                catch (Exception)
                {
                }
                Thread.Sleep(2000);
            }
        }

        private static void Serve(TcpClient client)
        {
            string peer = client.Client.RemoteEndPoint.ToString();
            Console.WriteLine("[" + peer + "] connected");
            try
            {
                using (client)
                {
                    NetworkStream ns = client.GetStream();
                    StreamReader reader = new StreamReader(ns, new UTF8Encoding(false));
                    StreamWriter writer = new StreamWriter(ns, new UTF8Encoding(false)) { NewLine = "\n", AutoFlush = true };
                    string line;
                    while ((line = reader.ReadLine()) != null && line.Trim() != "bye")
                    {
                        if (line.Trim() == "") continue;
                        TerminalMessage request = TerminalMessage.Parse(line);
                        TerminalMessage reply;
                        lock (Gate)
                        {
                            Console.WriteLine("[" + peer + "] < " + Show(request));
                            reply = Handle(request);
                            Console.WriteLine("[" + peer + "] > " + Show(reply));
                        }
                        writer.WriteLine(reply.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[" + peer + "] " + ex.Message);
            }
            Console.WriteLine("[" + peer + "] closed");
        }

        /// <summary>The message as a person reads it, long values (templates, photos) shortened.</summary>
        private static string Show(TerminalMessage m)
        {
            StringBuilder sb = new StringBuilder(m.Command);
            foreach (KeyValuePair<string, string> f in m.Fields)
            {
                string v = f.Value.Length > 48 ? f.Value.Substring(0, 24) + "...(" + f.Value.Length + " chars)" : f.Value;
                sb.Append(' ').Append(f.Key).Append('=').Append(v.Contains(" ") || v == "" ? "\"" + v + "\"" : v);
            }
            return sb.ToString();
        }

        private static DateTime Now()
        {
            return DateTime.Now + mClockOffset;
        }

        private static TerminalMessage Ok(params object[] keyValues)
        {
            TerminalMessage m = new TerminalMessage("ok");
            for (int i = 0; i + 1 < keyValues.Length; i += 2) m[(string)keyValues[i]] = Convert.ToString(keyValues[i + 1], CultureInfo.InvariantCulture);
            return m;
        }

        private static TerminalMessage Err(int code, string msg)
        {
            TerminalMessage m = new TerminalMessage("err");
            m["code"] = code.ToString();
            m["msg"] = msg;
            return m;
        }

        private static TerminalMessage Handle(TerminalMessage m)
        {
            User user;
            string kind = m["kind"];
            switch (m.Command)
            {
                case "hello":
                    if (mKey.HasValue && m.Int("key", 0) != mKey.Value) return Err(TerminalError.Denied, "password");
                    return Ok("sn", mSerial, "model", "Terminal stand-in", "firmware", "stand-in 1.0", "time", Now().ToString("yyyy-MM-dd HH:mm:ss"), "users", Users.Count);
                case "enable":
                    mEnabled = m["on"] != "0";
                    Console.WriteLine(mEnabled ? "Terminal enabled" : "Terminal disabled (busy with the PC)");
                    return Ok();
                case "settime":
                    DateTime time;
                    if (!DateTime.TryParseExact(m["time"], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                        return Err(TerminalError.InvalidParam, "time");
                    mClockOffset = time - DateTime.Now;
                    Console.WriteLine("Clock set to " + Now().ToString("yyyy-MM-dd HH:mm:ss"));
                    return Ok("time", Now().ToString("yyyy-MM-dd HH:mm:ss"));
                case "users":
                    return Ok("items", string.Join(";", Users.Values.Select(u => u.Id + ":" + u.Priv + ":" + (u.Enabled ? 1 : 0) + ":" + u.Kinds())));
                case "getuser":
                    if (!Users.TryGetValue(m.Int("id", 0), out user)) return Err(TerminalError.NotFound, "id");
                    return Ok("id", user.Id, "name", user.Name, "priv", user.Priv, "enabled", user.Enabled ? 1 : 0, "card", user.Card, "pwd", user.Pwd, "kinds", user.Kinds());
                case "setuser":
                    return SetUser(m);
                case "getdata":
                    if (!Users.TryGetValue(m.Int("id", 0), out user)) return Err(TerminalError.NotFound, "id");
                    if (!ValidKind(kind) && kind != "photo") return Err(TerminalError.InvalidParam, "kind " + kind);
                    string data = kind == "card" ? user.Card : kind == "pwd" ? user.Pwd : Base64(GetBytes(user, kind));
                    if (data == "") return Err(TerminalError.NotFound, kind);
                    return Ok("priv", user.Priv, "data", data);
                case "setdata":
                    return SetData(m);
                case "deldata":
                    if (!Users.TryGetValue(m.Int("id", 0), out user)) return Err(TerminalError.NotFound, "id");
                    if (!ValidKind(kind)) return Err(TerminalError.InvalidParam, "kind " + kind);
                    if (!user.Kinds().Split('+').Contains(kind)) return Err(TerminalError.NotFound, kind);
                    if (kind == "card") user.Card = "";
                    else if (kind == "pwd") user.Pwd = "";
                    else if (kind == "face") user.Face = null;
                    else user.Fp[kind[2] - '0'] = null;
                    // A user left with no way to identify is removed.
                    if (user.Kinds() == "") Users.Remove(user.Id);
                    return Ok();
                case "deluser":
                    if (!Users.Remove(m.Int("id", 0))) return Err(TerminalError.NotFound, "id");
                    return Ok();
                case "fpcount":
                    int count = m.Int("count", -1);
                    if (count < 0 || count > 10) return Err(TerminalError.InvalidParam, "count");
                    user = Find(m.Int("id", 0), true);
                    if (user == null) return Err(TerminalError.InvalidParam, "id");
                    for (int i = count; i < 10; i++) user.Fp[i] = null;
                    return Ok();
                case "clearusers":
                    Console.WriteLine("All " + Users.Count + " users deleted");
                    Users.Clear();
                    mPendingUser = null;
                    return Ok();
                case "clearlogs":
                    Console.WriteLine("All " + Logs.Count + " logs deleted");
                    Logs.Clear();
                    return Ok();
                case "clearadmins":
                    foreach (User u in Users.Values) u.Priv = 0;
                    return Ok();
                case "remoteenroll":
                    return RemoteEnroll(m.Int("id", 0), kind);
                case "exitenroll":
                    mPendingUser = null;
                    return Ok();
                case "facephoto":
                case "setphoto":
                    user = Find(m.Int("id", 0), true);
                    if (user == null) return Err(TerminalError.InvalidParam, "id");
                    byte[] photo;
                    try
                    {
                        photo = m.Bytes("data");
                        using (Image picture = Image.FromStream(new MemoryStream(photo)))
                            Console.WriteLine("Photo of user " + user.Id + ": " + picture.Width + "x" + picture.Height);
                    }
                    catch (Exception)
                    {
                        return Err(TerminalError.InvalidParam, "photo");
                    }
                    user.Photo = photo;
                    // Face by photo: the stand-in keeps the photo itself as the face record.
                    if (m.Command == "facephoto") user.Face = photo;
                    return Ok();
                default:
                    return Err(TerminalError.NotSupported, "command " + m.Command);
            }
        }

        private static TerminalMessage SetUser(TerminalMessage m)
        {
            User user = Find(m.Int("id", 0), m["create"] == "1");
            if (user == null) return Err(m.Int("id", 0) > 0 ? TerminalError.NotFound : TerminalError.InvalidParam, "id");
            int priv = user.Priv;
            if (m["priv"] != null && !int.TryParse(m["priv"], out priv)) return Err(TerminalError.InvalidParam, "priv");
            if (m["card"] != null && !Digits(m["card"], true)) return Err(TerminalError.InvalidParam, "card");
            if (m["pwd"] != null && !Digits(m["pwd"], true)) return Err(TerminalError.InvalidParam, "pwd");
            user.Priv = priv;
            if (m["name"] != null) user.Name = m["name"];
            if (m["enabled"] != null) user.Enabled = m["enabled"] != "0";
            if (m["card"] != null) user.Card = m["card"];
            if (m["pwd"] != null) user.Pwd = m["pwd"];
            return Ok();
        }

        private static TerminalMessage SetData(TerminalMessage m)
        {
            string kind = m["kind"];
            if (!ValidKind(kind)) return Err(TerminalError.InvalidParam, "kind " + kind);
            int priv = 0;
            if (m["priv"] != null && !int.TryParse(m["priv"], out priv)) return Err(TerminalError.InvalidParam, "priv");
            string text = m["data"] ?? "";
            byte[] bytes = null;
            if (kind == "card" || kind == "pwd")
            {
                if (!Digits(text, false)) return Err(TerminalError.InvalidParam, "data");
            }
            else
            {
                try
                {
                    bytes = Convert.FromBase64String(text);
                }
                catch (FormatException)
                {
                    return Err(TerminalError.InvalidParam, "data");
                }
                if (bytes.Length == 0) return Err(TerminalError.InvalidParam, "data");
            }
            User user = Find(m.Int("id", 0), true);
            if (user == null) return Err(TerminalError.InvalidParam, "id");
            if (m["priv"] != null) user.Priv = priv;
            if (kind == "card") user.Card = text;
            else if (kind == "pwd") user.Pwd = text;
            else if (kind == "face") user.Face = bytes;
            else user.Fp[kind[2] - '0'] = bytes;
            return Ok();
        }

        private static TerminalMessage RemoteEnroll(int id, string kind)
        {
            if (id <= 0) return Err(TerminalError.InvalidParam, "id");
            if (kind != "fp" && kind != "card" && kind != "face") return Err(TerminalError.InvalidParam, "kind " + kind);
            if (mPendingUser != null) return Err(TerminalError.Busy, "remote enroll already started");
            User user;
            Users.TryGetValue(id, out user);
            if (user != null && kind == "face" && user.Face != null) return Err(TerminalError.Exists, "face");
            if (user != null && kind == "card" && user.Card != "") return Err(TerminalError.Exists, "card");
            if (user != null && kind == "fp" && user.Fp.All(t => t != null)) return Err(TerminalError.Full, "fingerprints");
            mPendingUser = user ?? new User { Id = id };
            mPendingKind = kind;
            Console.WriteLine("Remote enroll of " + kind + " for user " + id + " started: type 'present" + (kind == "card" ? " CARD" : "") + "' to complete it");
            return Ok();
        }

        /// <summary>The console commands.</summary>
        private static string Command(string[] words)
        {
            if (words.Length == 0) return "";
            lock (Gate)
            {
                switch (words[0])
                {
                    case "list":
                        StringBuilder sb = new StringBuilder("Clock " + Now().ToString("yyyy-MM-dd HH:mm:ss") + (mEnabled ? "" : " (disabled)") + ", " + Users.Count + " users");
                        foreach (User u in Users.Values)
                            sb.AppendLine().Append("  " + u.Id + " '" + u.Name + "' priv=" + u.Priv + " enabled=" + (u.Enabled ? 1 : 0) + " card=" + u.Card + " pwd=" + u.Pwd + " [" + u.Kinds() + "]" + (u.Photo != null ? " photo" : ""));
                        return sb.ToString();
                    case "logs":
                        return Logs.Count + " logs" + string.Concat(Logs.Select(l => "\n  " + l.Id + " " + l.Time.ToString("yyyy-MM-dd HH:mm:ss") + " mode " + l.Mode));
                    case "punch":
                        int id;
                        if (words.Length < 2 || !int.TryParse(words[1], out id)) return "punch ID [MODE]";
                        Logs.Add(new LogEntry { Id = id, Time = Now(), Mode = words.Length > 2 ? int.Parse(words[2]) : 1 });
                        return "Log " + Logs.Count + ": user " + id;
                    case "present":
                        if (mPendingUser == null) return "No remote enroll is waiting";
                        User user = mPendingUser;
                        if (mPendingKind == "card")
                        {
                            if (words.Length < 2 || !Digits(words[1], false)) return "present CARD";
                            user.Card = words[1];
                        }
                        else if (mPendingKind == "face") user.Face = Scan(FaceBytes);
                        else user.Fp[Array.IndexOf(user.Fp, null)] = Scan(FpBytes);
                        Users[user.Id] = user;
                        mPendingUser = null;
                        return "Enrolled " + mPendingKind + " for user " + user.Id + " [" + user.Kinds() + "]";
                    default:
                        return "Commands: list | logs | punch ID [MODE] | present [CARD] | quit";
                }
            }
        }

        /// <summary>What the stand-in's reader "captures": it has no sensor, so the sample is random bytes.</summary>
        private static byte[] Scan(int size)
        {
            byte[] sample = new byte[size];
            Scanner.NextBytes(sample);
            return sample;
        }

        private static void LoadDemo()
        {
            Users[1] = new User { Id = 1, Name = "Asha Rao", Priv = 1, Card = "10000001" };
            Users[1].Fp[0] = Scan(FpBytes);
            Users[2] = new User { Id = 2, Name = "Ben Okafor", Card = "10000002", Pwd = "1234" };
            Users[2].Fp[0] = Scan(FpBytes);
            Users[2].Fp[1] = Scan(FpBytes);
            Users[3] = new User { Id = 3, Name = "Chen Li", Card = "10000003", Face = Scan(FaceBytes) };
            DateTime day = DateTime.Today;
            int[] ids = { 1, 2, 3, 1, 2 };
            for (int i = 0; i < ids.Length; i++) Logs.Add(new LogEntry { Id = ids[i], Time = day.AddHours(i < 3 ? 9 : 18).AddMinutes(i * 7), Mode = 1 });
        }

        private static User Find(int id, bool create)
        {
            User user;
            if (id <= 0) return null;
            if (!Users.TryGetValue(id, out user) && create) Users[id] = user = new User { Id = id };
            return user;
        }

        private static bool ValidKind(string kind)
        {
            return kind == "card" || kind == "pwd" || kind == "face" || (kind != null && kind.Length == 3 && kind.StartsWith("fp") && char.IsDigit(kind[2]));
        }

        private static bool Digits(string text, bool emptyOk)
        {
            return text == "" ? emptyOk : text.All(char.IsDigit);
        }

        private static byte[] GetBytes(User user, string kind)
        {
            return kind == "face" ? user.Face : kind == "photo" ? user.Photo : user.Fp[kind[2] - '0'];
        }

        private static string Base64(byte[] bytes)
        {
            return bytes == null ? "" : Convert.ToBase64String(bytes);
        }
    }
}
