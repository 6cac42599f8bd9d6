// Stand-in for Zaltezo._7.SyFunctions, the wrapper of the native "Sy" fingerprint-module SDK used
// by Hardware Setup (RaltaTor.HardwareManagement1) for the B-500 / B-520 / K 30 terminals, with only
// the members it calls. One device is open at a time; the calls go to the terminal stand-in
// (stubs/devices/Terminal) through TerminalLink. Every call returns 0 on success, otherwise a
// TerminalLink.TerminalError code (1 no answer, 2 no such user/data, 3 invalid parameter, 4 not
// supported: USB or UDP, 5 password refused). Fingers are numbered 1..10 (the terminal's fp0..fp9).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using TerminalLink;

namespace Zaltezo._7
{
    public static class SyFunctions
    {
        private const int TemplateSize = 512;
        private static TerminalClient sLink;

        /// <summary>Opens the device over the network (nType 2, pCfg points at a SyNetCfg with mIsTCP 1).
        /// A password of all ones is the default, i.e. none.</summary>
        public static int CmdOpenDevice(int nType, IntPtr pCfg, uint nEquipNo, uint dwPwd, byte byAlg)
        {
            CloseCom();
            if (nType != 2) return TerminalError.NotSupported;
            SyNetCfg cfg = (SyNetCfg)Marshal.PtrToStructure(pCfg, typeof(SyNetCfg));
            if (cfg.mIsTCP != 1) return TerminalError.NotSupported;
            string ip = cfg.mIPAddr[0] + "." + cfg.mIPAddr[1] + "." + cfg.mIPAddr[2] + "." + cfg.mIPAddr[3];
            try
            {
                TerminalClient link = TerminalClient.Connect(ip, cfg.mPortNo, 3000);
                TerminalMessage r = link.Call("hello", "sdk", "SyFunctions", "machine", nEquipNo, "key", dwPwd == 0xFFFFFFFF ? 0 : (long)dwPwd);
                if (!r.Ok)
                {
                    link.Close();
                    return r.Code;
                }
                sLink = link;
                return TerminalError.None;
            }
            catch (Exception)
            {
                return TerminalError.Comm;
            }
        }

        /// <summary>No USB device can be reached here.</summary>
        public static int CmdOpenDeviceByUsb(string sDeviceName, uint nEquipNo, uint dwPwd, byte byAlg)
        {
            CloseCom();
            return TerminalError.NotSupported;
        }

        public static int CmdTestConn2Device()
        {
            return Code(Call("hello", "sdk", "SyFunctions"));
        }

        public static int CmdGetSystemInfo(ref SySystemInfo pSysInfo)
        {
            TerminalMessage r = Call("hello", "sdk", "SyFunctions");
            if (r == null || !r.Ok) return Code(r);
            pSysInfo.cSerialNum = Text(r["sn"], pSysInfo.cSerialNum, 20);
            pSysInfo.cDevName = Text(r["model"], pSysInfo.cDevName, 24);
            pSysInfo.cFirmwareVer = Text(r["firmware"], pSysInfo.cFirmwareVer, 24);
            return TerminalError.None;
        }

        public static int CloseCom()
        {
            if (sLink != null) sLink.Close();
            sLink = null;
            return TerminalError.None;
        }

        public static int CmdGetCount(ref ushort nCount)
        {
            List<ushort> ids;
            int ret = UserIds(out ids);
            if (ret == TerminalError.None) nCount = (ushort)ids.Count;
            return ret;
        }

        public static int CmdGetAllValidUserID(ushort[] pUserIDs, int nCount)
        {
            List<ushort> ids;
            int ret = UserIds(out ids);
            for (int i = 0; ret == TerminalError.None && i < ids.Count && i < nCount && i < pUserIDs.Length; i++) pUserIDs[i] = ids[i];
            return ret;
        }

        public static int CmdGetUserInfo(ref SyUserInfoExt pUserInfo, ushort nUserID)
        {
            TerminalMessage r = Call("getuser", "id", nUserID);
            if (r == null || !r.Ok) return Code(r);
            string kinds = "+" + r["kinds"] + "+";
            pUserInfo.sUserInfo.wUserID = nUserID;
            pUserInfo.sUserInfo.name = r["name"];
            pUserInfo.sUserInfo.sUserType = (byte)r.Int("priv", 0);
            pUserInfo.sUserInfo.cVerifyType = 0;
            pUserInfo.sUserInfo.cValidTime = new byte[5];
            pUserInfo.sUserInfo.MbIndex = new ushort[5];
            int fingers = 0;
            for (int i = 0; i < 10; i++)
            {
                if (!kinds.Contains("+fp" + i + "+")) continue;
                fingers++;
                if (i < 5) pUserInfo.sUserInfo.MbIndex[i] = (ushort)(i + 1);
            }
            pUserInfo.dwCardID = r["card"] == "" ? 0 : unchecked((int)ulong.Parse(r["card"]));
            pUserInfo.dwPws = r["pwd"] == "" ? 0 : unchecked((int)ulong.Parse(r["pwd"]));
            pUserInfo.sUserInfo.sEnrollStatus = (byte)(fingers | (pUserInfo.dwPws != 0 ? 16 : 0) | (pUserInfo.dwCardID != 0 ? 32 : 0));
            return TerminalError.None;
        }

        /// <summary>Writes the whole user record (name, privilege, card, password; 0 means none), creating the user.</summary>
        public static int CmdSetUserInfo(ref SyUserInfoExt pUserInfo, ushort nUserID)
        {
            return Code(Call("setuser", "id", nUserID, "name", pUserInfo.sUserInfo.name, "priv", pUserInfo.sUserInfo.sUserType,
                "card", pUserInfo.dwCardID == 0 ? "" : ((uint)pUserInfo.dwCardID).ToString(),
                "pwd", pUserInfo.dwPws == 0 ? "" : pUserInfo.dwPws.ToString(), "create", 1));
        }

        /// <summary>Registers the user with the credential nRegType names (2 password, 3 card).</summary>
        public static int CmdReg(ref SyUserInfoExt pUserInfo, byte nRegType)
        {
            List<object> fields = new List<object> { "id", pUserInfo.sUserInfo.wUserID, "name", pUserInfo.sUserInfo.name, "priv", pUserInfo.sUserInfo.sUserType, "create", 1 };
            if (nRegType == 2) fields.AddRange(new object[] { "pwd", pUserInfo.dwPws.ToString() });
            if (nRegType == 3) fields.AddRange(new object[] { "card", ((uint)pUserInfo.dwCardID).ToString() });
            return Code(Call("setuser", fields.ToArray()));
        }

        public static int CmdDeleteUserInfo(ushort nUserID, byte nFlag)
        {
            return Code(Call("deluser", "id", nUserID));
        }

        public static int CmdGetUserFingerPrint(ref SyFingerTemplate pTemplate, ushort nUserID, ushort nFingerNo)
        {
            if (nFingerNo < 1 || nFingerNo > 10) return TerminalError.InvalidParam;
            TerminalMessage r = Call("getdata", "id", nUserID, "kind", "fp" + (nFingerNo - 1));
            if (r == null || !r.Ok) return Code(r);
            byte[] stored = r.Bytes("data");
            pTemplate.data = new byte[TemplateSize];
            Array.Copy(stored, pTemplate.data, Math.Min(stored.Length, TemplateSize));
            return TerminalError.None;
        }

        public static int CmdSetUserFingerPrint(ref SyFingerTemplate pTemplate, ushort nUserID, ushort nFingerNo)
        {
            if (nFingerNo < 1 || nFingerNo > 10 || pTemplate.data == null) return TerminalError.InvalidParam;
            return Code(Call("setdata", "id", nUserID, "kind", "fp" + (nFingerNo - 1), "data", pTemplate.data));
        }

        /// <summary>Tells the device how many fingers the user has: fingers past nCount are dropped.</summary>
        public static int CmdSetCountOfUserFingerPrint(ushort nUserID, ushort nCount)
        {
            if (nCount > 10) return TerminalError.InvalidParam;
            return Code(Call("fpcount", "id", nUserID, "count", nCount));
        }

        public static int CmdClearAllUser()
        {
            return Code(Call("clearusers"));
        }

        public static int CmdClearAllDailyEntry()
        {
            return Code(Call("clearlogs"));
        }

        public static int CmdSetDeviceTime(ushort nYear, byte nMonth, byte nDay, byte nDayOfWeek, byte nHour, byte nMinute, byte nSecond)
        {
            DateTime time;
            try
            {
                time = new DateTime(nYear, nMonth, nDay, nHour, nMinute, nSecond);
            }
            catch (ArgumentException)
            {
                return TerminalError.InvalidParam;
            }
            return Code(Call("settime", "time", time.ToString("yyyy-MM-dd HH:mm:ss")));
        }

        private static int UserIds(out List<ushort> ids)
        {
            ids = new List<ushort>();
            TerminalMessage r = Call("users");
            if (r == null || !r.Ok) return Code(r);
            foreach (string item in (r["items"] ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                ids.Add(ushort.Parse(item.Split(':')[0]));
            return TerminalError.None;
        }

        /// <summary>Sends a request; null when no device is open or it does not answer.</summary>
        private static TerminalMessage Call(string command, params object[] keyValues)
        {
            if (sLink == null) return null;
            try
            {
                return sLink.Call(command, keyValues);
            }
            catch (Exception)
            {
                CloseCom();
                return null;
            }
        }

        private static int Code(TerminalMessage r)
        {
            return r == null ? TerminalError.Comm : r.Code;
        }

        private static byte[] Text(string value, byte[] field, int size)
        {
            byte[] result = field ?? new byte[size];
            byte[] text = Encoding.ASCII.GetBytes(value ?? "");
            Array.Clear(result, 0, result.Length);
            Array.Copy(text, result, Math.Min(text.Length, result.Length));
            return result;
        }
    }
}
