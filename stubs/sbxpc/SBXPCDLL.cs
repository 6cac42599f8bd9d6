// Stand-in for sbxpc.SBXPCDLL, the .NET wrapper of the SB terminal SDK (native SBXPCDLL.dll), with
// only the members Program.Main and Hardware Setup (RaltaTor.HardwareManagement1) call. The device
// calls go to the terminal stand-in (stubs/devices/Terminal) through TerminalLink, one connection
// per machine number. Backup numbers as the callers use them: 0-9 fingerprints (354 ints), 10 or 15
// password (digit+1 per nibble, first digit lowest), 11 card (the number itself), 17 face (6917 ints).
// GetLastError codes are TerminalLink.TerminalError's (1 no answer, 2 no such data, 3 invalid
// parameter, 4 not supported, 5 password refused ...).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using TerminalLink;

namespace sbxpc
{
    /// <summary>
    /// Keeps one TerminalClient per machine number in static dictionaries, along with that number's
    /// last error code and a queue of user rows. Open sends hello with sdk=sbxpc and registers the
    /// link only when the reply is ok. Call records each reply's code as the last error and drops
    /// the link when the exchange throws. Do turns any reply that is not ok into null, which the
    /// public methods report as false. ReadAllUserID must run before GetAllUserID, which takes one
    /// (user, backup) row per call and fails with NotFound once the queue is empty.
    /// </summary>
    public static class SBXPCDLL
    {
        private const int FpInts = 354;
        private const int FaceInts = 6917;

        private static readonly Dictionary<int, TerminalClient> sLinks = new Dictionary<int, TerminalClient>();
        private static readonly Dictionary<int, int> sLastError = new Dictionary<int, int>();
        private static readonly Dictionary<int, Queue<int[]>> sUserIds = new Dictionary<int, Queue<int[]>>();

        /// <summary>Tells the SDK its caller is .NET; the stand-in has nothing to set up.</summary>
        public static void DotNET()
        {
        }

        /// <summary>Turns off the SDK's transceive callback; the stand-in has none.</summary>
        public static void _DisableTranseiveCallback()
        {
        }

        public static bool ConnectTcpip(int dwMachineNumber, string lpszIPAddress, int dwPortNumber, int dwPassWord)
        {
            Disconnect(dwMachineNumber);
            return Open(dwMachineNumber, lpszIPAddress, dwPortNumber, "key", dwPassWord, "machine", dwMachineNumber);
        }

        /// <summary>Connects through the relay at ip:port to the device named lpszDeviceID; returns the
        /// machine number for the later calls (0 on failure).</summary>
        public static int ConnectP2p(string lpszDeviceID, string lpszIPAddress, int dwPortNumber, int dwPassWord, out int dwHandle)
        {
            int number = 1;
            while (sLinks.ContainsKey(number)) number++;
            dwHandle = Open(number, lpszIPAddress, dwPortNumber, "key", dwPassWord, "id", lpszDeviceID) ? number : 0;
            return dwHandle;
        }

        public static void Disconnect(int dwMachineNumber)
        {
            TerminalClient link;
            if (sLinks.TryGetValue(dwMachineNumber, out link))
            {
                link.Close();
                sLinks.Remove(dwMachineNumber);
            }
        }

        public static void DisconnectAll()
        {
            foreach (int number in new List<int>(sLinks.Keys)) Disconnect(number);
        }

        public static bool GetLastError(int dwMachineNumber, out int dwErrorCode)
        {
            if (!sLastError.TryGetValue(dwMachineNumber, out dwErrorCode)) dwErrorCode = TerminalError.None;
            return true;
        }

        public static bool EnableDevice(int dwMachineNumber, int bFlag)
        {
            return Do(dwMachineNumber, "enable", "on", bFlag != 0 ? 1 : 0) != null;
        }

        /// <summary>Sets the device clock to this PC's time.</summary>
        public static bool SetDeviceTime(int dwMachineNumber)
        {
            return Do(dwMachineNumber, "settime", "time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) != null;
        }

        /// <summary>Deletes all users and their enroll data.</summary>
        public static bool ClearKeeperData(int dwMachineNumber)
        {
            return Do(dwMachineNumber, "clearusers") != null;
        }

        public static bool EmptyGeneralLogData(int dwMachineNumber)
        {
            return Do(dwMachineNumber, "clearlogs") != null;
        }

        /// <summary>Reads the list of (user, backup number) pairs that GetAllUserID then hands out.</summary>
        public static bool ReadAllUserID(int dwMachineNumber)
        {
            TerminalMessage r = Do(dwMachineNumber, "users");
            if (r == null) return false;
            Queue<int[]> list = new Queue<int[]>();
            foreach (string item in (r["items"] ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] f = item.Split(':');
                foreach (string kind in f[3].Split(new[] { '+' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int backup = BackupOf(kind);
                    if (backup >= 0) list.Enqueue(new[] { int.Parse(f[0]), backup, int.Parse(f[1]), int.Parse(f[2]) });
                }
            }
            sUserIds[dwMachineNumber] = list;
            return true;
        }

        public static bool GetAllUserID(int dwMachineNumber, out int dwEnrollNumber, out int dwEMachineNumber, out int dwBackupNumber, out int dwMachinePrivilege, out int dwEnable)
        {
            dwEnrollNumber = dwEMachineNumber = dwBackupNumber = dwMachinePrivilege = dwEnable = 0;
            Queue<int[]> list;
            if (!sUserIds.TryGetValue(dwMachineNumber, out list) || list.Count == 0)
            {
                sLastError[dwMachineNumber] = TerminalError.NotFound;
                return false;
            }
            int[] next = list.Dequeue();
            dwEnrollNumber = next[0];
            dwEMachineNumber = dwMachineNumber;
            dwBackupNumber = next[1];
            dwMachinePrivilege = next[2];
            dwEnable = next[3];
            return true;
        }

        /// <summary>Templates are written to dwEnrollData (354 ints, face 6917); password and card come back in dwPassWord.</summary>
        public static bool GetEnrollData1(int dwMachineNumber, int dwEnrollNumber, int dwBackupNumber, out int dwMachinePrivilege, IntPtr dwEnrollData, out int dwPassWord)
        {
            dwMachinePrivilege = 0;
            dwPassWord = 0;
            string kind = KindOf(dwBackupNumber);
            if (kind == null) return Fail(dwMachineNumber, TerminalError.InvalidParam);
            TerminalMessage r = Do(dwMachineNumber, "getdata", "id", dwEnrollNumber, "kind", kind);
            if (r == null) return false;
            dwMachinePrivilege = r.Int("priv", 0);
            if (kind == "pwd")
            {
                string digits = r["data"];
                for (int i = digits.Length - 1; i >= 0; i--) dwPassWord = dwPassWord * 16 + (digits[i] - '0') + 1;
            }
            else if (kind == "card")
            {
                dwPassWord = unchecked((int)ulong.Parse(r["data"]));
            }
            else
            {
                byte[] stored = r.Bytes("data");
                byte[] buffer = new byte[(kind == "face" ? FaceInts : FpInts) * 4];
                Array.Copy(stored, buffer, Math.Min(stored.Length, buffer.Length));
                Marshal.Copy(buffer, 0, dwEnrollData, buffer.Length);
            }
            return true;
        }

        public static bool SetEnrollData1(int dwMachineNumber, int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, IntPtr dwEnrollData, int dwPassWord)
        {
            string kind = KindOf(dwBackupNumber);
            if (kind == null) return Fail(dwMachineNumber, TerminalError.InvalidParam);
            string data;
            if (kind == "pwd")
            {
                StringBuilder digits = new StringBuilder();
                for (uint v = (uint)dwPassWord; v > 0; v /= 16)
                {
                    int digit = (int)(v % 16) - 1;
                    if (digit < 0 || digit > 9) return Fail(dwMachineNumber, TerminalError.InvalidParam);
                    digits.Append((char)('0' + digit));
                }
                data = digits.ToString();
            }
            else if (kind == "card")
            {
                data = ((uint)dwPassWord).ToString();
            }
            else
            {
                byte[] buffer = new byte[(kind == "face" ? FaceInts : FpInts) * 4];
                Marshal.Copy(dwEnrollData, buffer, 0, buffer.Length);
                data = Convert.ToBase64String(buffer);
            }
            return Do(dwMachineNumber, "setdata", "id", dwEnrollNumber, "kind", kind, "data", data, "priv", dwMachinePrivilege) != null;
        }

        public static bool DeleteEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber)
        {
            string kind = KindOf(dwBackupNumber);
            if (kind == null) return Fail(dwMachineNumber, TerminalError.InvalidParam);
            return Do(dwMachineNumber, "deldata", "id", dwEnrollNumber, "kind", kind) != null;
        }

        public static bool ModifyPrivilege(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, int dwMachinePrivilege)
        {
            return Do(dwMachineNumber, "setuser", "id", dwEnrollNumber, "priv", dwMachinePrivilege) != null;
        }

        public static bool EnableUser(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, byte bFlag)
        {
            return Do(dwMachineNumber, "setuser", "id", dwEnrollNumber, "enabled", bFlag != 0 ? 1 : 0) != null;
        }

        public static bool SetUserName1(int dwMachineNumber, int dwEnrollNumber, string pUserName)
        {
            return Do(dwMachineNumber, "setuser", "id", dwEnrollNumber, "name", pUserName, "create", 1) != null;
        }

        public static bool GetUserName1(int dwMachineNumber, int dwEnrollNumber, out string pUserName)
        {
            TerminalMessage r = Do(dwMachineNumber, "getuser", "id", dwEnrollNumber);
            pUserName = r == null ? "" : r["name"];
            return r != null;
        }

        /// <summary>Runs the request named by the &lt;REQUEST&gt; tag (RemoteEnroll, ExitRemoteEnroll,
        /// EnrollFaceByPhoto, SetUserPhotoData) and puts the reply (ResultCode, ErrStr) in xml. False
        /// only when the device does not answer or the request is unknown.</summary>
        public static bool GeneralOperationXML(int dwMachineNumber, ref string xml)
        {
            string request, userId, backup, photo;
            XML_ParseString(ref xml, "REQUEST", out request);
            XML_ParseString(ref xml, "UserID", out userId);
            XML_ParseString(ref xml, "Backup", out backup);
            XML_ParseString(ref xml, "PhotoData", out photo);
            TerminalMessage r;
            string kind = backup == "RemoteEnrollFP" ? "fp" : backup == "RemoteEnrollCard" ? "card" : backup == "RemoteEnrollFace" ? "face" : backup;
            if (request == "RemoteEnroll") r = Call(dwMachineNumber, "remoteenroll", "id", userId, "kind", kind);
            else if (request == "ExitRemoteEnroll") r = Call(dwMachineNumber, "exitenroll");
            else if (request == "EnrollFaceByPhoto") r = Call(dwMachineNumber, "facephoto", "id", userId, "data", photo);
            else if (request == "SetUserPhotoData") r = Call(dwMachineNumber, "setphoto", "id", userId, "data", photo);
            else return Fail(dwMachineNumber, TerminalError.NotSupported);
            if (r == null) return false;

            string result = "Success";
            if (!r.Ok && request != "RemoteEnroll")
            {
                result = "Fail";
            }
            else if (!r.Ok)
            {
                if (r.Code == TerminalError.InvalidParam) result = (r["msg"] ?? "").StartsWith("kind") ? "InvalidBackup" : "EnrollNumberError";
                else if (r.Code == TerminalError.Exists) result = kind == "face" ? "FaceAlreadyEnrolled" : "CardAlreadyEnrolled";
                else if (r.Code == TerminalError.Full) result = "FPAllEnrolled";
                else if (r.Code == TerminalError.Busy) result = "RemoteEnrollAlreadyStarted";
                else result = "Fail";
            }
            xml = "";
            XML_AddString(ref xml, "RESPONSE", request);
            XML_AddString(ref xml, "ResultCode", result);
            XML_AddString(ref xml, "ErrStr", r.Ok ? "" : r["msg"]);
            return true;
        }

        public static bool XML_AddString(ref string xml, string tag, string value)
        {
            xml = (xml ?? "") + "<" + tag + ">" + System.Security.SecurityElement.Escape(value ?? "") + "</" + tag + ">";
            return true;
        }

        public static bool XML_AddInt(ref string xml, string tag, int value)
        {
            return XML_AddString(ref xml, tag, value.ToString());
        }

        public static bool XML_AddLong(ref string xml, string tag, int value)
        {
            return XML_AddString(ref xml, tag, value.ToString());
        }

        /// <summary>Adds size bytes from data, base64-encoded.</summary>
        public static bool XML_AddBinaryLong(ref string xml, string tag, IntPtr data, int size)
        {
            byte[] bytes = new byte[size];
            Marshal.Copy(data, bytes, 0, size);
            return XML_AddString(ref xml, tag, Convert.ToBase64String(bytes));
        }

        public static bool XML_ParseString(ref string xml, string tag, out string value)
        {
            value = "";
            string text = xml ?? "";
            int start = text.IndexOf("<" + tag + ">");
            if (start < 0) return false;
            start += tag.Length + 2;
            int end = text.IndexOf("</" + tag + ">", start);
            if (end < 0) return false;
            value = text.Substring(start, end - start).Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
            return true;
        }

        private static bool Open(int number, string ip, int port, params object[] hello)
        {
            try
            {
                TerminalClient link = TerminalClient.Connect(ip, port, 3000);
                object[] fields = new object[hello.Length + 2];
                fields[0] = "sdk";
                fields[1] = "sbxpc";
                Array.Copy(hello, 0, fields, 2, hello.Length);
                TerminalMessage r = link.Call("hello", fields);
                if (!r.Ok)
                {
                    link.Close();
                    return Fail(number, r.Code);
                }
                sLinks[number] = link;
                sLastError[number] = TerminalError.None;
                return true;
            }
            catch (Exception)
            {
                return Fail(number, TerminalError.Comm);
            }
        }

        /// <summary>Sends a request; null when the device does not answer (link dropped).</summary>
        private static TerminalMessage Call(int number, string command, params object[] keyValues)
        {
            TerminalClient link;
            if (!sLinks.TryGetValue(number, out link))
            {
                Fail(number, TerminalError.Comm);
                return null;
            }
            try
            {
                TerminalMessage r = link.Call(command, keyValues);
                sLastError[number] = r.Code;
                return r;
            }
            catch (Exception)
            {
                link.Close();
                sLinks.Remove(number);
                Fail(number, TerminalError.Comm);
                return null;
            }
        }

        /// <summary>Sends a request; null unless the device answered ok.</summary>
        private static TerminalMessage Do(int number, string command, params object[] keyValues)
        {
            TerminalMessage r = Call(number, command, keyValues);
            return r != null && r.Ok ? r : null;
        }

        private static bool Fail(int number, int code)
        {
            sLastError[number] = code;
            return false;
        }

        private static string KindOf(int backup)
        {
            if (backup >= 0 && backup <= 9) return "fp" + backup;
            if (backup == 10 || backup == 15) return "pwd";
            if (backup == 11) return "card";
            if (backup == 17) return "face";
            return null;
        }

        private static int BackupOf(string kind)
        {
            if (kind.StartsWith("fp")) return int.Parse(kind.Substring(2));
            if (kind == "pwd") return 10;
            if (kind == "card") return 11;
            if (kind == "face") return 17;
            return -1;
        }
    }
}
