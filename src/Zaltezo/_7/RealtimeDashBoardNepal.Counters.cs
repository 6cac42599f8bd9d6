/*
 * Declares three public static integer counters on the dashboard form, each starting at zero and
 * shared by every instance of the form rather than held per window.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using AutoUpdaterDotNET;
using MySql.Data.MySqlClient;
using DoNetDrive.Core;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using DoNetDrive.Common;
using AxRealSvrOcxTcpLib;
using DoNetDrive.Protocol.Door.Bean;
using DoNetDrive.Protocol.Door.Packet.Request;
using Newtonsoft.Json;
using SuperSocket.SocketBase.Protocol;
using DoNetDrive.Protocol.Door;
using DoNetDrive.Protocol.Door.Packet.Response;
using DoNetDrive.Protocol.Door.Packet;

namespace Zaltezo._7
{
    public partial class RealtimeDashBoardNepal : Form
    {
        /// <summary>
        /// Their static initializers run once per process, not each time a form is created.
        /// </summary>
        public static int count = 0;
        public static int count1 = 0;
        public static  int maincount = 0;
    }
}
