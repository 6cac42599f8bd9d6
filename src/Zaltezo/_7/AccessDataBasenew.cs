/*
 * Runs OLE DB queries and commands, building a new connection from the connection string on every
 * call and sharing no state between calls. GetDataTable and InsertData catch all errors and return
 * null or 0, the "withconnection" variants let exceptions reach the caller, and ExecuteBatchUpdate
 * runs several statements as one transaction and reports the outcome as a bool.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Zaltezo._7
{
    class AccessDataBasenew
    {
        public static DataTable GetDataTable(string qry, string constr)
        {
            DataTable dt = null;
            try
            {
                OleDbConnection con = new OleDbConnection(constr);
                if (con.State == System.Data.ConnectionState.Open) { con.Close(); }
                OleDbDataAdapter da = new OleDbDataAdapter(qry, con);
                DataSet ds = new DataSet();
                // Fill opens the closed connection itself and closes it again; the first result
                // set lands in a table named "ss", read back as Tables[0].
                da.Fill(ds, "ss");
                dt = ds.Tables[0];
                da.Dispose();
                con.Close();
            }
            catch (Exception) { 
            }
            // Null means the connection or query failed, since the catch leaves dt unset.
            return dt;
        }
        public static DataTable GetDataTablewithconnection(string qry, string constr)
        {
            DataTable dt;
            OleDbConnection con = new OleDbConnection(constr);
            if (con.State == System.Data.ConnectionState.Open) { con.Close(); }
            OleDbDataAdapter da = new OleDbDataAdapter(qry, con);
            DataSet ds = new DataSet();
            da.Fill(ds, "ss");
            dt = ds.Tables[0];
            con.Close();
            return dt;
        }
        public static bool ExecuteBatchUpdate(string[] queries, string constr)
        {
            OleDbConnection con = new OleDbConnection(constr);
            if (con.State == System.Data.ConnectionState.Open) { con.Close(); }
            con.Open();
            // Every command in the loop is bound to this transaction.
            OleDbTransaction transaction = con.BeginTransaction();
            try
            {
                OleDbCommand cmd;
                foreach (string query in queries)
                {
                    cmd = new OleDbCommand(query, con, transaction);
                    cmd.ExecuteNonQuery();
                }
                // Commit happens only after all queries succeed; with three queries where the
                // second fails, the first is rolled back and false is returned. An empty array
                // commits nothing and returns true.
                transaction.Commit();
                con.Close();
                return true;
            }
            catch (Exception)
            {
                transaction.Rollback();
                con.Close();
                return false;
            }
        }
        /// <summary>
        /// Returns the rows affected. Every failure is swallowed and returns 0.
        /// </summary>
        public static int InsertData(string qry,string constr)
        {
            int rows = 0;
            try
            {
                OleDbConnection con = new OleDbConnection(constr);
                if (con.State == System.Data.ConnectionState.Open) { con.Close(); }
                con.Open();
                OleDbCommand cmd = new OleDbCommand(qry, con);
                rows = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception) {
            }
            return rows;
        }
        public static void InsertDatawithconnection(string qry, string constr)
        {
            try
            {
                OleDbConnection con = new OleDbConnection(constr);
                if (con.State == System.Data.ConnectionState.Open) { con.Close(); }
                con.Open();
                OleDbCommand cmd = new OleDbCommand(qry, con);
                // Any rows the reader would return are discarded.
                cmd.ExecuteReader();
                con.Close();
            }
            catch (Exception) {
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
    }
}
