// util: the terminal helpers Hardware Setup (RaltaTor.HardwareManagement1) shares between its device
// families: the text for an SDK error code, the "no device" text, the XML request header of the SB
// terminals' GeneralOperationXML, the largest photo they take, the FK number/result/photo enums and
// a Yes/No message box. Written from its callers.
using System;
using sbxpc;

namespace RaltaTor
{
    public static class util
    {
        /// <summary>Shown when a call finds no connected device.</summary>
        public const string gstrNoDevice = "No Device";

        /// <summary>The largest photo file (bytes) a terminal takes for EnrollFaceByPhoto: 32 KB.</summary>
        public const int gCompressPhotoSize_32K = 32 * 1024;

        /// <summary>FK backup numbers: fingerprints 0-9, then password, card and face/photo data.</summary>
        public enum FK_FPNO
        {
            FP_0 = 0,
            FP_1 = 1,
            FP_2 = 2,
            FP_3 = 3,
            FP_4 = 4,
            FP_5 = 5,
            FP_6 = 6,
            FP_7 = 7,
            FP_8 = 8,
            FP_9 = 9,
            FP_AC_PWD = 10,
            FP_BIODATA = 11,
            FP_FACE = 12
        }

        /// <summary>FK result codes (FK_* calls return 1 on success, 0 for an unsupported request).</summary>
        public enum FK_ERRORCODE
        {
            OK = 1,
            FP_UNSUPPORT = 0
        }

        /// <summary>Whether the FK device takes enroll photos (FK_SetEnrollPhoto).</summary>
        public enum SET_PHOTO
        {
            NOT_SUPPORT = 0,
            SUPPORT = 1
        }

        /// <summary>The text for a terminal SDK error code (GetLastError of the SB SDK, the Sy and
        /// SFC3K calls): 0 is success.</summary>
        public static string ErrorPrint(int anErrorCode)
        {
            switch (anErrorCode)
            {
                case 0: return "SUCCESS";
                case 1: return "No answer from the device (check the cable or network)";
                case 2: return "No such user or data";
                case 3: return "Invalid parameter";
                case 4: return "Not supported by the device";
                case 5: return "Communication password refused";
                case 6: return "Already enrolled";
                case 7: return "Device memory full";
                case 8: return "Device busy";
            }
            return "Unknown error (" + anErrorCode + ")";
        }

        /// <summary>Starts the XML of a GeneralOperationXML request: its name, the message type and
        /// the machine number, as Program.GetXmlHeader does for the SFC3K terminals.</summary>
        public static void MakeXMLRequestHeader(ref string xml, string request)
        {
            xml = "";
            SBXPCDLL.XML_AddString(ref xml, "REQUEST", request);
            SBXPCDLL.XML_AddString(ref xml, "MSGTYPE", "request");
            SBXPCDLL.XML_AddInt(ref xml, "MachineID", Zaltezo._7.Program.gMachineNumber);
        }

        /// <summary>The message box of the callers (owner, text, caption, button style 4 = Yes/No):
        /// returns 6 for Yes and 7 for No, which WinForms' MessageBox gives for the same style.</summary>
        public static int MessageBox(IntPtr hWnd, string text, string caption, uint type)
        {
            return (int)System.Windows.Forms.MessageBox.Show(text, caption, (System.Windows.Forms.MessageBoxButtons)type);
        }
    }
}
