/*
 * Declares one private static string, starting empty, visible to every part of this static partial
 * class.
 */
using System.Data.SqlClient;
using ZkFinger;
using System.Windows.Forms;
using System.Data.OleDb;
using FM_PROJECT_SAMPLE_CS;
using Oracle.ManagedDataAccess.Client;

namespace Zaltezo._7
{
    public static partial class AttendanceProcess_inOut
    {
        private static string query = "";
    }
}
