using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using Xunit;
using Zaltezo._7;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zaltezo.Tests
{
    /// <summary>
    /// A fresh database made from the shipped schema, in a folder of its own that becomes the current directory,
    /// with Database pointed at it as Program.Main does in MS ACCESS mode.
    /// </summary>
    public class TestDb : IDisposable
    {
        public readonly string Folder;
        public readonly string File;

        /// <summary>
        /// The folders stay until the run ends: Mono's file dialogs reopen in the last folder they saw.
        /// </summary>
        static readonly string Run = Path.Combine(Path.GetTempPath(), "zaltezo-tests-" + Guid.NewGuid().ToString("N"));

        static TestDb()
        {
            AppDomain.CurrentDomain.ProcessExit += delegate
            {
                try { Directory.Delete(Run, true); } catch (IOException) { }
            };
        }

        public TestDb()
        {
            Folder = Path.Combine(Run, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            File = Path.Combine(Folder, "attendance_db.mdb");
            string schema = System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "attendance_db.sql"));
            using (SqliteConnection con = Open())
            using (SqliteCommand cmd = new SqliteCommand(schema, con))
                cmd.ExecuteNonQuery();
            Directory.SetCurrentDirectory(Folder);
            string constr = "Provider=Microsoft.jet.oledb.4.0;Data Source=" + File + ";Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
            Database.dbtype = "MS ACCESS";
            Database.constr = Database.con1 = Database._WF_APPLICATION = Database._WF_APPLICATION1 = constr;
            new AccessDataBase();
        }

        SqliteConnection Open()
        {
            SqliteConnection con = new SqliteConnection("Data Source=" + File);
            con.Open();
            return con;
        }

        /// <summary>
        /// Inserts one row; DateTime values are stored as the program stores dates.
        /// </summary>
        public void Insert(string table, object row)
        {
            var values = row.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(row));
            Execute("INSERT INTO " + table + " (" + string.Join(",", values.Keys) + ") VALUES (" +
                string.Join(",", values.Keys.Select(k => "@" + k)) + ")", values);
        }

        public void Execute(string sql, IDictionary<string, object> values = null)
        {
            using (SqliteConnection con = Open())
            using (SqliteCommand cmd = new SqliteCommand(sql, con))
            {
                foreach (var v in values ?? new Dictionary<string, object>())
                    cmd.Parameters.AddWithValue("@" + v.Key, v.Value is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss") : v.Value);
                cmd.ExecuteNonQuery();
            }
        }

        public DataTable Rows(string sql)
        {
            using (SqliteConnection con = Open())
            using (SqliteDataAdapter da = new SqliteDataAdapter(sql, con))
            {
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(Path.GetTempPath());
        }
    }
}
