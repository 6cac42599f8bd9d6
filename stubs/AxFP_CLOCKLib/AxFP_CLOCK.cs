// Stand-in for AxFP_CLOCKLib.AxFP_CLOCK, the ActiveX control of the TH/RT terminal SDK ("fpclock" in
// Hardware Setup, RaltaTor.HardwareManagement1): a plain Control (no ActiveX) with only the members
// it calls. The device calls go to the terminal stand-in (stubs/devices/Terminal) through
// TerminalLink. Connection: SetIPAddress(ip, port, password) then OpenCommPort(machine) connects
// to ip:port; after SetServerPortandtick(port, tick) OpenCommPort listens on that port for up to
// tick ms for a terminal to dial in (Terminal --dial); with IsUSB set it fails (no USB device here).
// Backup numbers: 0-9 fingerprints (355 ints each), 10 password, 11 card (their value in the
// password argument). GetLastError codes are TerminalLink.TerminalError's.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TerminalLink;

namespace AxFP_CLOCKLib
{
    public class AxFP_CLOCK : Control
    {
        private const int TemplateInts = 355;

        private TerminalClient mLink;
        private string mIPAddress;
        private int mPort;
        private int mPassword;
        private int mServerPort;
        private int mServerTick;
        private int mLastError;
        private Queue<int[]> mUserIds = new Queue<int[]>();

        public bool IsUSB { get; set; }

        public bool SetIPAddress(ref string lpszIPAddress, int dwPortNumber, int dwPassWord)
        {
            mIPAddress = lpszIPAddress;
            mPort = dwPortNumber;
            mPassword = dwPassWord;
            mServerPort = 0;
            return true;
        }

        public bool SetServerPortandtick(int dwServerPort, int dwTick)
        {
            mServerPort = dwServerPort;
            mServerTick = dwTick;
            return true;
        }

        public bool OpenCommPort(int dwMachineNumber)
        {
            if (mLink != null) mLink.Close();
            mLink = null;
            if (IsUSB) return Fail(TerminalError.NotSupported);
            try
            {
                TerminalClient link;
                if (mServerPort != 0)
                {
                    TcpListener listener = new TcpListener(IPAddress.Any, mServerPort);
                    listener.Start();
                    try
                    {
                        IAsyncResult ar = listener.BeginAcceptTcpClient(null, null);
                        if (!ar.AsyncWaitHandle.WaitOne(mServerTick)) return Fail(TerminalError.Comm);
                        link = new TerminalClient(listener.EndAcceptTcpClient(ar));
                    }
                    finally
                    {
                        listener.Stop();
                    }
                }
                else
                {
                    if (mIPAddress == null) return Fail(TerminalError.InvalidParam);
                    link = TerminalClient.Connect(mIPAddress, mPort, 3000);
                }
                TerminalMessage r = link.Call("hello", "sdk", "AxFP_CLOCK", "machine", dwMachineNumber, "key", mPassword);
                if (!r.Ok)
                {
                    link.Close();
                    return Fail(r.Code);
                }
                mLink = link;
                mLastError = TerminalError.None;
                return true;
            }
            catch (Exception)
            {
                return Fail(TerminalError.Comm);
            }
        }

        public bool GetLastError(ref int dwErrorCode)
        {
            dwErrorCode = mLastError;
            return true;
        }

        public bool EnableDevice(int dwMachineNumber, int bFlag)
        {
            return Do("enable", "on", bFlag != 0 ? 1 : 0) != null;
        }

        /// <summary>Sets the device clock to this PC's time.</summary>
        public bool SetDeviceTime(int dwMachineNumber)
        {
            return Do("settime", "time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) != null;
        }

        public bool EmptyGeneralLogData(int dwMachineNumber)
        {
            return Do("clearlogs") != null;
        }

        /// <summary>Deletes all users and their enroll data.</summary>
        public bool ClearKeeperData(int dwMachineNumber)
        {
            return Do("clearusers") != null;
        }

        /// <summary>Takes the admin privilege from every user.</summary>
        public bool BenumbAllManager(int dwMachineNumber)
        {
            return Do("clearadmins") != null;
        }

        public bool DeleteEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber)
        {
            string kind = KindOf(dwBackupNumber);
            if (kind == null) return Fail(TerminalError.InvalidParam);
            return Do("deldata", "id", dwEnrollNumber, "kind", kind) != null;
        }

        public bool EnableUser(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, int bFlag)
        {
            return Do("setuser", "id", dwEnrollNumber, "enabled", bFlag != 0 ? 1 : 0) != null;
        }

        /// <summary>Reads the list of (user, backup number) pairs that GetAllUserID then hands out.</summary>
        public bool ReadAllUserID(int dwMachineNumber)
        {
            TerminalMessage r = Do("users");
            if (r == null) return false;
            mUserIds = new Queue<int[]>();
            foreach (string item in (r["items"] ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] f = item.Split(':');
                foreach (string kind in f[3].Split(new[] { '+' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int backup = kind == "pwd" ? 10 : kind == "card" ? 11 : kind.StartsWith("fp") ? int.Parse(kind.Substring(2)) : -1;
                    if (backup >= 0) mUserIds.Enqueue(new[] { int.Parse(f[0]), backup, int.Parse(f[1]), int.Parse(f[2]) });
                }
            }
            return true;
        }

        public bool GetAllUserID(int dwMachineNumber, ref int dwEnrollNumber, ref int dwEMachineNumber, ref int dwBackupNumber, ref int dwMachinePrivilege, ref int dwEnable)
        {
            if (mUserIds.Count == 0) return Fail(TerminalError.NotFound);
            int[] next = mUserIds.Dequeue();
            dwEnrollNumber = next[0];
            dwEMachineNumber = dwMachineNumber;
            dwBackupNumber = next[1];
            dwMachinePrivilege = next[2];
            dwEnable = next[3];
            return true;
        }

        /// <summary>dwEnrollData becomes an int[355]: the template for backup numbers 0-9, zeros otherwise.</summary>
        public bool GetEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, ref int dwMachinePrivilege, ref object dwEnrollData, ref int dwPassWord)
        {
            string kind = KindOf(dwBackupNumber);
            if (kind == null) return Fail(TerminalError.InvalidParam);
            TerminalMessage r = Do("getdata", "id", dwEnrollNumber, "kind", kind);
            if (r == null) return false;
            dwMachinePrivilege = r.Int("priv", 0);
            int[] template = new int[TemplateInts];
            if (kind == "pwd" || kind == "card")
            {
                dwPassWord = unchecked((int)ulong.Parse(r["data"]));
            }
            else
            {
                byte[] stored = r.Bytes("data");
                Buffer.BlockCopy(stored, 0, template, 0, Math.Min(stored.Length, TemplateInts * 4));
                dwPassWord = 0;
            }
            dwEnrollData = template;
            return true;
        }

        /// <summary>dwEnrollData holds the template (byte[] or int[], possibly in a VariantWrapper) for
        /// backup numbers 0-9; the password or card travels in dwPassWord.</summary>
        public bool SetEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, int dwMachinePrivilege, ref object dwEnrollData, int dwPassWord)
        {
            string kind = KindOf(dwBackupNumber);
            if (kind == null) return Fail(TerminalError.InvalidParam);
            object data = dwEnrollData is VariantWrapper ? ((VariantWrapper)dwEnrollData).WrappedObject : dwEnrollData;
            object value;
            if (kind == "pwd") value = dwPassWord.ToString();
            else if (kind == "card") value = ((uint)dwPassWord).ToString();
            else if (data is byte[]) value = data;
            else if (data is int[])
            {
                byte[] bytes = new byte[((int[])data).Length * 4];
                Buffer.BlockCopy((int[])data, 0, bytes, 0, bytes.Length);
                value = bytes;
            }
            else return Fail(TerminalError.InvalidParam);
            return Do("setdata", "id", dwEnrollNumber, "kind", kind, "data", value, "priv", dwMachinePrivilege) != null;
        }

        public bool GetUserName(int dwReserved, int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, ref object dwUserName)
        {
            TerminalMessage r = Do("getuser", "id", dwEnrollNumber);
            if (r == null) return false;
            dwUserName = r["name"];
            return true;
        }

        public bool SetUserName(int dwReserved, int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, ref object dwUserName)
        {
            object name = dwUserName is VariantWrapper ? ((VariantWrapper)dwUserName).WrappedObject : dwUserName;
            return Do("setuser", "id", dwEnrollNumber, "name", Convert.ToString(name), "create", 1) != null;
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

        /// <summary>Sends a request; null unless the device answered ok (mLastError says why).</summary>
        private TerminalMessage Do(string command, params object[] keyValues)
        {
            if (mLink == null)
            {
                Fail(TerminalError.Comm);
                return null;
            }
            try
            {
                TerminalMessage r = mLink.Call(command, keyValues);
                mLastError = r.Code;
                return r.Ok ? r : null;
            }
            catch (Exception)
            {
                mLink.Close();
                mLink = null;
                Fail(TerminalError.Comm);
                return null;
            }
        }

        private bool Fail(int code)
        {
            mLastError = code;
            return false;
        }

        private static string KindOf(int backup)
        {
            if (backup >= 0 && backup <= 9) return "fp" + backup;
            if (backup == 10) return "pwd";
            if (backup == 11) return "card";
            return null;
        }
    }
}
