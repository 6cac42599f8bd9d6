// Stand-in for the structures of the "Sy" fingerprint-module SDK (B-500 / B-520 / K 30 terminals)
// that Hardware Setup (RaltaTor.HardwareManagement1) fills and reads, with only the fields it uses.
// See SyFunctions.cs.
using System.Runtime.InteropServices;

namespace Zaltezo._7
{
    /// <summary>Network settings handed to CmdOpenDevice as a pointer.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SyNetCfg
    {
        public byte mIsTCP;
        public ushort mPortNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] mIPAddr;
    }

    public struct SySystemInfo
    {
        public byte[] cSerialNum;
        public byte[] cManuName;
        public byte[] cDevName;
        public byte[] cAlgVer;
        public byte[] cFirmwareVer;
    }

    public struct SyUserInfo
    {
        public ushort wUserID;
        public string name;
        /// <summary>Privilege: 0 user, 1 admin.</summary>
        public byte sUserType;
        public byte cVerifyType;
        public byte[] cValidTime;
        /// <summary>Fingers 1..5: a positive entry means that finger holds a template.</summary>
        public ushort[] MbIndex;
        /// <summary>Finger count in bits 0-3, password in bit 4, card in bit 5.</summary>
        public byte sEnrollStatus;
    }

    public struct SyUserInfoExt
    {
        public SyUserInfo sUserInfo;
        public int dwCardID;
        public int dwPws;
    }

    public struct SyFingerTemplate
    {
        /// <summary>One 512-byte template.</summary>
        public byte[] data;
    }
}
