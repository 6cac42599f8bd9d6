/*
 * Declares three public static integer counters on the dashboard form, each starting at zero;
 * being static, they are shared by every instance of the form and keep their values for the life
 * of the process.
 */
using AutoUpdaterDotNET;
using DeviceIntegration.Utils;
using DeviceIntegration;
using Emgu.CV;
using Emgu.CV.Structure;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;
using Zaltezo._7.FaceOPAccess;
using Zaltezo._7.FingerPrintOPAccess;
using Zaltezo._7.Properties;
using RealTimeDashBoard;
using System.Diagnostics.Eventing.Reader;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Timers;
using System.Windows.Forms;


namespace Zaltezo._7
{
    public partial class RealtimeDashBoardZK : Form
    {





        /// <summary>
        /// Creating a new form instance does not reset these counters to zero; only an explicit
        /// assignment does.
        /// </summary>
        public static int count = 0;
        public static int count1 = 0;
        public static int maincount = 0;



    }
}
