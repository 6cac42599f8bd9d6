// Stand-in for AxLFWAttendLib.AxLFWAttend, the ActiveX control of the T71F terminal SDK
// ("axLFWAttend1" in Hardware Setup, RaltaTor.HardwareManagement1): a plain Control (no ActiveX)
// with only the members it calls. The device calls go to the terminal stand-in
// (stubs/devices/Terminal) through TerminalLink. Results follow the codes the form prints with
// ReturnResultPrint: 1 success, 0 not supported, -2 not connected, -5 parameter error,
// -6 command failed, -7 end of data, -8 no such data. Backup numbers: 0-9 fingerprints,
// 10 password, 11 card, 12 face; GetEnrollDataWithString gives templates as base64 text and the
// password or card as its digits.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TerminalLink;

namespace AxLFWAttendLib
{
    public class AxLFWAttend : Control
    {
        private TerminalClient mLink;
        private Queue<int[]> mUserIds = new Queue<int[]>();

        /// <summary>Connects to ip:port; the local port and the licence number are not used by the stand-in.</summary>
        public int ConnectNet(string strIP, int nPort, int nTcpPort, int nPassword, int nLicense)
        {
            if (mLink != null) mLink.Close();
            mLink = null;
            try
            {
                TerminalClient link = TerminalClient.Connect(strIP, nPort, 3000);
                TerminalMessage r = link.Call("hello", "sdk", "AxLFWAttend", "key", nPassword);
                if (!r.Ok)
                {
                    link.Close();
                    return Result(r);
                }
                mLink = link;
                return 1;
            }
            catch (Exception)
            {
                return -2;
            }
        }

        public int EnableDevice(int bFlag)
        {
            return Result(Call("enable", "on", bFlag != 0 ? 1 : 0));
        }

        public int SetDeviceTime(DateTime dtDateTime)
        {
            return Result(Call("settime", "time", dtDateTime.ToString("yyyy-MM-dd HH:mm:ss")));
        }

        /// <summary>Takes the admin privilege from every user.</summary>
        public int BenumbAllManager()
        {
            return Result(Call("clearadmins"));
        }

        /// <summary>Reads the list of (user, backup number) pairs that GetAllUserID then hands out.</summary>
        public int ReadAllUserID()
        {
            TerminalMessage r = Call("users");
            if (r == null || !r.Ok) return Result(r);
            mUserIds = new Queue<int[]>();
            foreach (string item in (r["items"] ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] f = item.Split(':');
                foreach (string kind in f[3].Split(new[] { '+' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int backup = BackupOf(kind);
                    if (backup >= 0) mUserIds.Enqueue(new[] { int.Parse(f[0]), backup, int.Parse(f[1]), int.Parse(f[2]) });
                }
            }
            return 1;
        }

        /// <summary>The next pair, or -7 at the end of the list.</summary>
        public int GetAllUserID(ref int nEnrollNumber, ref int nBackupNumber, ref int nPrivilege, ref int nEnable)
        {
            if (mUserIds.Count == 0) return -7;
            int[] next = mUserIds.Dequeue();
            nEnrollNumber = next[0];
            nBackupNumber = next[1];
            nPrivilege = next[2];
            nEnable = next[3];
            return 1;
        }

        public int GetEnrollDataWithString(int nEnrollNumber, int nBackupNumber, ref string strEnrollData)
        {
            string kind = KindOf(nBackupNumber);
            if (kind == null) return -5;
            TerminalMessage r = Call("getdata", "id", nEnrollNumber, "kind", kind);
            if (r == null || !r.Ok) return Result(r);
            strEnrollData = r["data"];
            return 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mLink != null)
            {
                mLink.Close();
                mLink = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>Sends a request; null when not connected or the device does not answer.</summary>
        private TerminalMessage Call(string command, params object[] keyValues)
        {
            if (mLink == null) return null;
            try
            {
                return mLink.Call(command, keyValues);
            }
            catch (Exception)
            {
                mLink.Close();
                mLink = null;
                return null;
            }
        }

        private static int Result(TerminalMessage r)
        {
            if (r == null) return -2;
            switch (r.Code)
            {
                case TerminalError.None: return 1;
                case TerminalError.NotFound: return -8;
                case TerminalError.InvalidParam: return -5;
                case TerminalError.NotSupported: return 0;
                default: return -6;
            }
        }

        private static string KindOf(int backup)
        {
            if (backup >= 0 && backup <= 9) return "fp" + backup;
            if (backup == 10) return "pwd";
            if (backup == 11) return "card";
            if (backup == 12) return "face";
            return null;
        }

        private static int BackupOf(string kind)
        {
            if (kind.StartsWith("fp")) return int.Parse(kind.Substring(2));
            if (kind == "pwd") return 10;
            if (kind == "card") return 11;
            if (kind == "face") return 12;
            return -1;
        }
    }
}
