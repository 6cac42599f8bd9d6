// Stand-in helper (no outside library): the link between the terminal SDK stand-ins
// (sbxpc.SBXPCDLL, Zaltezo._7.SyFunctions, AxFP_CLOCKLib.AxFP_CLOCK, AxLFWAttendLib.AxLFWAttend)
// and the device stand-in stubs/devices/Terminal, which links this file too.
//
// Protocol, TCP, UTF-8, one message per line ("\n"):
//   request:  COMMAND key=value key=value ...
//   reply:    ok key=value ...        or        err code=N msg=TEXT
// A value has '%', space, tab, CR and LF written as %25 %20 %09 %0D %0A; binary data is base64.
// Users: id (int), name, priv (0 user, 1 admin), enabled (0/1), card (digits), pwd (digits) and the
// data kinds fp0..fp9 (templates by backup number), face and photo (bytes).
//   hello [key=N] [sdk=NAME] [machine=N] [id=TEXT]  -> sn model firmware time users
//   enable on=0|1 | settime time=yyyy-MM-dd HH:mm:ss | clearusers | clearlogs | clearadmins
//   users                                      -> items=id:priv:enabled:kind+kind...;...
//   getuser id                                 -> id name priv enabled card pwd kinds=kind+kind...
//   setuser id [name] [priv] [enabled] [card] [pwd] [create=1]  (card/pwd "" removes it; without
//                                              create=1 the user must exist)
//   getdata id kind                            -> priv data (base64, or the digits for card/pwd)
//   setdata id kind data [priv]                (creates the user) | deldata id kind | deluser id
//   fpcount id count                           (keeps fingerprints fp0..fp{count-1} only)
//   remoteenroll id kind=fp|card|face | exitenroll | facephoto id data | setphoto id data | bye (no reply)
// Error codes: see TerminalError.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace TerminalLink
{
    /// <summary>Error codes of the terminal protocol (Comm is the SDK side's own: no answer).</summary>
    public static class TerminalError
    {
        public const int None = 0;
        public const int Comm = 1;
        public const int NotFound = 2;
        public const int InvalidParam = 3;
        public const int NotSupported = 4;
        public const int Denied = 5;
        public const int Exists = 6;
        public const int Full = 7;
        public const int Busy = 8;
    }

    /// <summary>One line of the protocol: a command (or ok/err) and its fields.</summary>
    public class TerminalMessage
    {
        public string Command;
        public readonly Dictionary<string, string> Fields = new Dictionary<string, string>();

        public TerminalMessage(string command)
        {
            Command = command;
        }

        public bool Ok
        {
            get { return Command == "ok"; }
        }

        public int Code
        {
            get { return Ok ? TerminalError.None : Int("code", TerminalError.Comm); }
        }

        public string this[string key]
        {
            get
            {
                string v;
                return Fields.TryGetValue(key, out v) ? v : null;
            }
            set { Fields[key] = value; }
        }

        public int Int(string key, int def)
        {
            int v;
            return int.TryParse(this[key], out v) ? v : def;
        }

        public byte[] Bytes(string key)
        {
            string v = this[key];
            return string.IsNullOrEmpty(v) ? new byte[0] : Convert.FromBase64String(v);
        }

        public static TerminalMessage Parse(string line)
        {
            string[] parts = line.Trim().Split(' ');
            TerminalMessage m = new TerminalMessage(parts[0]);
            for (int i = 1; i < parts.Length; i++)
            {
                int eq = parts[i].IndexOf('=');
                if (eq > 0)
                    m.Fields[parts[i].Substring(0, eq)] = Unescape(parts[i].Substring(eq + 1));
            }
            return m;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(Command);
            foreach (KeyValuePair<string, string> f in Fields)
                sb.Append(' ').Append(f.Key).Append('=').Append(Escape(f.Value));
            return sb.ToString();
        }

        private static string Escape(string v)
        {
            if (v == null) return "";
            return v.Replace("%", "%25").Replace(" ", "%20").Replace("\t", "%09").Replace("\r", "%0D").Replace("\n", "%0A");
        }

        private static string Unescape(string v)
        {
            StringBuilder sb = new StringBuilder(v.Length);
            for (int i = 0; i < v.Length; i++)
            {
                if (v[i] == '%' && i + 2 < v.Length)
                {
                    sb.Append((char)Convert.ToInt32(v.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else sb.Append(v[i]);
            }
            return sb.ToString();
        }
    }

    /// <summary>A connection to the terminal stand-in: one request, one reply.</summary>
    public class TerminalClient
    {
        private readonly TcpClient mTcp;
        private readonly StreamReader mReader;
        private readonly StreamWriter mWriter;

        public TerminalClient(TcpClient tcp)
        {
            mTcp = tcp;
            mTcp.ReceiveTimeout = 15000;
            NetworkStream ns = tcp.GetStream();
            mReader = new StreamReader(ns, new UTF8Encoding(false));
            mWriter = new StreamWriter(ns, new UTF8Encoding(false));
            mWriter.NewLine = "\n";
            mWriter.AutoFlush = true;
        }

        /// <summary>Connects to host:port within timeoutMs; throws IOException/SocketException if nothing answers.</summary>
        public static TerminalClient Connect(string host, int port, int timeoutMs)
        {
            TcpClient tcp = new TcpClient();
            IAsyncResult ar = tcp.BeginConnect(host, port, null, null);
            if (!ar.AsyncWaitHandle.WaitOne(timeoutMs))
            {
                tcp.Close();
                throw new IOException("No terminal answers at " + host + ":" + port);
            }
            tcp.EndConnect(ar);
            return new TerminalClient(tcp);
        }

        /// <summary>Sends COMMAND with the given key, value pairs and returns the reply (ok or err).</summary>
        public TerminalMessage Call(string command, params object[] keyValues)
        {
            TerminalMessage req = new TerminalMessage(command);
            for (int i = 0; i + 1 < keyValues.Length; i += 2)
            {
                object v = keyValues[i + 1];
                req[(string)keyValues[i]] = v is byte[] ? Convert.ToBase64String((byte[])v) : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
            }
            mWriter.WriteLine(req.ToString());
            string line = mReader.ReadLine();
            if (line == null) throw new IOException("The terminal closed the connection");
            return TerminalMessage.Parse(line);
        }

        public void Close()
        {
            try
            {
                mWriter.WriteLine("bye");
            }
            catch (Exception)
            {
            }
            mTcp.Close();
        }
    }
}
