/*
 * Holds static values shared by every HardwareManagement1 instance across its partial-class files:
 * a few strings and integer counters, plus a private lock object.
 */
using System;
using System.Windows.Forms;
using DoNetDrive.Protocol.Fingerprint.Test;
namespace RaltaTor
{
    public partial class HardwareManagement1 : frmNodeForm
    {
        public static String devicesrnodata="";
        public static int counts = 0;
        public static int ik = 0;
        public static int ikt=0;
        public static int newid = 0;
        public static String branchid="1";
        public static String password = "";
        private static object lockobj = new object();
    }
}
