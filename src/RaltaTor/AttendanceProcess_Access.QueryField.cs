/*
 * Declares a static string field on the static partial class AttendanceProcess_Access; the field
 * is private by default and starts empty.
 */
using AttendanceTracker11._8;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using Oracle.ManagedDataAccess.Client;
using RaltaTor;
using RaltaTor.Attendance;
using System.Runtime.Remoting.Activation;
using System.Web;
using System.Windows.Forms;


namespace RaltaTor
{
    public static partial class AttendanceProcess_Access
    {
        /// <summary>
        /// Because it is static on a static class, one value exists per AppDomain, so each
        /// assignment from any member of this class replaces the value the others see.
        /// </summary>
        static string query = "";
    }
}
