using System.Data;
using System.Data.OleDb;

namespace Zaltezo._7
{
    /// <summary>
    /// The MS ACCESS data layer the forms call: AccessDataBasenew's queries on the database that Program.Main
    /// names in Database.con1.
    /// </summary>
    public class AccessDataBase
    {
        /// <summary>
        /// A connection of the callers' own, which they open and close around their commands.
        /// </summary>
        public static OleDbConnection cn1;

        public AccessDataBase()
        {
            cn1 = new OleDbConnection(Database.con1);
        }

        /// <summary>
        /// Null when the query fails.
        /// </summary>
        public static DataTable GetDataTable(string qry)
        {
            return AccessDataBasenew.GetDataTable(qry, Database.con1);
        }

        /// <summary>
        /// The rows affected; 0 when the statement fails.
        /// </summary>
        public static int InsertData(string qry)
        {
            return AccessDataBasenew.InsertData(qry, Database.con1);
        }

        public static bool ExecuteBatchUpdate(string[] queries)
        {
            return AccessDataBasenew.ExecuteBatchUpdate(queries, Database.con1);
        }
    }
}
