// Device stand-in: a realtime-log terminal that pushes punches to the AxRealSvrOcxTcp stand-in
// (stubs/AxRealSvrOcxTcpLib/AxRealSvrOcxTcp.cs, whose top describes the line protocol) the dashboards
// open with OpenNetwork(7005). It sends each punch given on the command line, or else each line read
// from stdin, and prints every line the server sends back.
//
//   mono RealtimeTerminal.exe [-h HOST] [-p PORT] [-w SECONDS] ["PUNCH" ...]
//   PUNCH:  KIND ENROLL DEVICE [VERIFY] [time=yyyyMMddHHmmss] [temp=TENTHS] [photo=FILE.jpg|none] [logid=N]
//   KIND:   glog (OnReceiveGLogData), glogext (OnReceiveGLogDataExtend),
//           textimage (OnReceiveGLogTextAndImage), dooropen (OnReceiveGLogTextOnDoorOpen)
// Defaults: host 127.0.0.1, port 7005, wait 10 s for the reply to a textimage/dooropen punch,
// VERIFY 1, time now. The text kinds send the log text as JSON {"log_id","user_id","fk_device_id",
// "io_time","verify_mode"[,"temperature" in tenths of a degree]} and the photo as hex; without
// photo= a 64x64 JPEG showing the enroll number is made.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RealtimeTerminal
{
    internal static class Program
    {
        private static readonly AutoResetEvent ReplyArrived = new AutoResetEvent(false);
        private static int mLogId;

        private static int Main(string[] args)
        {
            string host = "127.0.0.1";
            int port = 7005;
            int wait = 10;
            List<string> punches = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "-h" && i + 1 < args.Length) host = args[++i];
                else if (args[i] == "-p" && i + 1 < args.Length) port = int.Parse(args[++i]);
                else if (args[i] == "-w" && i + 1 < args.Length) wait = int.Parse(args[++i]);
                else punches.Add(args[i]);
            }

            TcpClient client;
            try
            {
                client = new TcpClient(host, port);
            }
            catch (SocketException ex)
            {
                Console.Error.WriteLine("cannot connect to " + host + ":" + port + ": " + ex.Message);
                return 2;
            }
            Console.WriteLine("connected " + client.Client.LocalEndPoint + " -> " + host + ":" + port);
            NetworkStream stream = client.GetStream();
            StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
            Thread reader = new Thread(() => ReadReplies(stream));
            reader.IsBackground = true;
            reader.Start();

            int failures = 0;
            IEnumerable<string> source = punches.Count > 0 ? punches : ReadStdin();
            foreach (string punch in source)
            {
                if (punch.Trim().Length == 0)
                    continue;
                bool wantsReply;
                string line;
                try
                {
                    line = BuildLine(punch, out wantsReply);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("bad punch \"" + punch + "\": " + ex.Message);
                    failures++;
                    continue;
                }
                ReplyArrived.Reset();
                writer.Write(line + "\n");
                writer.Flush();
                Console.WriteLine("sent " + (line.Length > 160 ? line.Substring(0, 160) + "..." : line));
                if (wantsReply && !ReplyArrived.WaitOne(wait * 1000))
                {
                    Console.WriteLine("no reply within " + wait + " s");
                    failures++;
                }
            }
            // Give the server a moment to report a bad line before the connection goes.
            Thread.Sleep(300);
            client.Close();
            return failures == 0 ? 0 : 1;
        }

        private static IEnumerable<string> ReadStdin()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
                yield return line;
        }

        private static void ReadReplies(NetworkStream stream)
        {
            try
            {
                StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int tab = line.IndexOf('\t');
                    string kind = tab < 0 ? line : line.Substring(0, tab);
                    string text = tab < 0 ? "" : Unescape(line.Substring(tab + 1));
                    Console.WriteLine("reply " + kind + ": " + text);
                    ReplyArrived.Set();
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private static string BuildLine(string punch, out bool wantsReply)
        {
            string[] words = punch.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> pos = new List<string>();
            Dictionary<string, string> opt = new Dictionary<string, string>();
            foreach (string w in words)
            {
                int eq = w.IndexOf('=');
                if (eq > 0) opt[w.Substring(0, eq).ToLowerInvariant()] = w.Substring(eq + 1);
                else pos.Add(w);
            }
            if (pos.Count < 3)
                throw new FormatException("needs KIND ENROLL DEVICE");
            string kind = pos[0].ToLowerInvariant();
            int enroll = int.Parse(pos[1], CultureInfo.InvariantCulture);
            int device = int.Parse(pos[2], CultureInfo.InvariantCulture);
            string verify = pos.Count > 3 ? pos[3] : "1";
            DateTime time = DateTime.Now;
            if (opt.ContainsKey("time"))
                time = DateTime.ParseExact(opt["time"], "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            string stamp = time.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);

            wantsReply = false;
            switch (kind)
            {
                case "glog":
                    return "GLOG\t" + enroll + "\t" + device + "\t" + stamp;
                case "glogext":
                    return "GLOGEXT\t" + enroll + "\t" + device + "\t" + stamp + "\t" + int.Parse(verify, CultureInfo.InvariantCulture);
                case "textimage":
                case "dooropen":
                    wantsReply = true;
                    string logId = opt.ContainsKey("logid") ? opt["logid"] : (++mLogId).ToString(CultureInfo.InvariantCulture);
                    StringBuilder json = new StringBuilder();
                    json.Append("{\"log_id\":\"").Append(JsonEscape(logId)).Append('"');
                    json.Append(",\"user_id\":\"").Append(enroll).Append('"');
                    json.Append(",\"fk_device_id\":\"").Append(device).Append('"');
                    json.Append(",\"io_time\":\"").Append(stamp).Append('"');
                    json.Append(",\"verify_mode\":\"").Append(JsonEscape(verify)).Append('"');
                    if (opt.ContainsKey("temp"))
                        json.Append(",\"temperature\":\"").Append(JsonEscape(opt["temp"])).Append('"');
                    json.Append('}');
                    string photo = opt.ContainsKey("photo") ? opt["photo"] : null;
                    byte[] image = photo == "none" ? new byte[0] : photo != null ? File.ReadAllBytes(photo) : MakePhoto(enroll);
                    return (kind == "textimage" ? "TEXTIMAGE\t" : "DOOROPEN\t") + Escape(json.ToString()) + "\t" + ToHex(image);
                default:
                    throw new FormatException("unknown kind " + pos[0]);
            }
        }

        private static byte[] MakePhoto(int enroll)
        {
            using (Bitmap bmp = new Bitmap(64, 64))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
                {
                    g.Clear(Color.LightSteelBlue);
                    g.FillEllipse(Brushes.Bisque, 16, 6, 32, 36);
                    g.DrawString(enroll.ToString(CultureInfo.InvariantCulture), font, Brushes.Black, 2, 46);
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Jpeg);
                    return ms.ToArray();
                }
            }
        }

        private static string ToHex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        private static string JsonEscape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Unescape(string s)
        {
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
