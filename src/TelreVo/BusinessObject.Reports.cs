/*
 * Runs report queries as static methods of the partial BusinessObject class. Each method calls one
 * named stored procedure through the Database helper, passing Database._WF_APPLICATION, and
 * returns the result as a DataTable. Methods that take arguments all follow one pattern: look up a
 * SqlParameter array cached under a key equal to the procedure name, build and cache it if none is
 * found, write the caller's values into it by index, then execute. A cached array is reused by
 * every later call with the same key, so the index order set when it is built is what the value
 * assignments rely on. A SqlException from execution is rethrown as a DatabaseException naming the
 * procedure; Select_GetQuery is the one method without that wrapping.
 */
using System.Data.SqlClient;
using System.Data;

namespace TelreVo
{
    public partial class BusinessObject
    {
        #region User Ropo Method

        /// <summary>
        /// Calls Select_Mst_User_Print with a null parameter array, so this code sends the
        /// procedure no arguments. With nothing to cache, there is no cache lookup. A SqlException
        /// becomes a DatabaseException carrying the procedure name; any other exception type passes
        /// through unchanged, because only SqlException is caught.
        /// </summary>
        public static DataTable SelectMst_UserPrint()
        {
            try
            {
                // The DataTable is whatever ExecuteDataTable builds from the procedure's result.
                // Its columns are set by the procedure, not by this code, so report layouts depend
                // on the procedure's output.
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_User_Print", null);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in getting Select_Mst_User_Print ", sqlEx);
            }

        }
        #endregion

        #region Employee Ropo Method
        /// <summary>
        /// Same no-argument shape as SelectMst_UserPrint, running Select_mst_employee_Print with a
        /// null parameter array and the same catch-and-wrap handling.
        /// </summary>
        public static DataTable Selectmst_employeePrint()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_mst_employee_Print", null);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in getting Select_mst_employee_Print ", sqlEx);
            }

        }
        #endregion


        #region EmpOfTime Ropo Method

        /// <summary>
        /// Runs Select_Mst_EmpOfficeTime_Print with no parameters. The method name and the
        /// procedure name differ, so a search for one will not turn up the other; the error message
        /// uses the procedure name.
        /// </summary>
        public static DataTable Selectmst_employeeTimePolicyPrint()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_EmpOfficeTime_Print", null);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in getting Select_Mst_EmpOfficeTime_Print ", sqlEx);
            }

        }

        #endregion


        #region Report Ropo Method

        /// <summary>
        /// Single-date report backed by Select_DailyPerformanceReport. The argument is a string,
        /// but the parameter is typed SmallDateTime with size 4, the storage size of smalldatetime.
        /// Turning the text into a date is therefore left to the data provider when the command
        /// runs, not done here.
        /// </summary>
        public static DataTable Select_DailyPerformanceReportPrint(string reportdate)
        {
            // Returns null the first time this key is used. Once CacheParameters has stored the
            // array, later calls get that same array back, so the array is built once per key and
            // then shared by every call.
            SqlParameter[] cParms = Database.GetCacheParameter("Select_DailyPerformanceReport");
            if (cParms == null)
            {
                // The order of this array is a contract: index 0 must be @fordate, because the
                // assignment below writes cParms[0]. Adding a parameter means appending it here
                // and assigning its index below, and the name must match a parameter the procedure
                // declares.
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4)
                    };
                // The key stored here is the same string used in the lookup above, so the next
                // call finds this array instead of building a new one.
                Database.CacheParameters("Select_DailyPerformanceReport", cParms);
            }

            // Assigned on every call, after the cache step, because a cached array still holds the
            // previous caller's value. Without this line, the date from an earlier call would be
            // sent again.
            cParms[0].Value = reportdate;
            // Only the execute call sits inside try. Building and caching the parameters and
            // assigning the value happen outside it, so failures in those steps are not turned
            // into DatabaseException.
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_DailyPerformanceReport", cParms);
            }
            catch (SqlException sqlEx)
            {
                // The message names the procedure and the SqlException is passed along with it, so
                // a caller catching DatabaseException can still reach the server's error.
                throw new DatabaseException("Error in Select_DailyPerformanceReport ", sqlEx);
            }
        }

        public static DataTable Select_DailyLateArrival(string reportdate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_DailyLateArrival");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_DailyLateArrival", cParms);
            }

            // Overwrites the value left by the previous call on the shared cached array before the
            // procedure runs.
            cParms[0].Value = reportdate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_DailyLateArrival", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_DailyLateArrival ", sqlEx);
            }
        }

        public static DataTable Select_DailyEarlyDeparture(string reportdate) {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_DailyEarlyDeparture");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_DailyEarlyDeparture", cParms);
            }

            cParms[0].Value = reportdate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_DailyEarlyDeparture", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_DailyEarlyDeparture ", sqlEx);
            }
        }
        /// <summary>
        /// Uses the same cache key and procedure, Select_DailyPerformanceReport, as
        /// Select_DailyPerformanceReportPrint. Both methods therefore read and write one shared
        /// cached array and run the same query for the same date. Whichever runs first builds the
        /// array; the other finds it already cached.
        /// </summary>
        public static DataTable Select_DailyAttendenceReportPrint(string reportdate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_DailyPerformanceReport");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_DailyPerformanceReport", cParms);
            }

            cParms[0].Value = reportdate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_DailyPerformanceReport", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_DailyPerformanceReport ", sqlEx);
            }
        }
        /// <summary>
        /// Runs Select_DailyAbsetismReport for one date. The key and the procedure name are the
        /// same literal, spelled as written, and must match the procedure's name in the database
        /// exactly.
        /// </summary>
        public static DataTable Select_DailyAbsetismReportPrint(string reportdate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_DailyAbsetismReport");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_DailyAbsetismReport", cParms);
            }

            cParms[0].Value = reportdate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_DailyAbsetismReport", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_DailyAbsetismReport ", sqlEx);
            }
        }

        public static DataTable Select_DailyAbsetismReportPrint1(string reportdate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_DailyAbsetismReport1");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_DailyAbsetismReport1", cParms);
            }

            cParms[0].Value = reportdate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_DailyAbsetismReport1", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_DailyAbsetismReport1 ", sqlEx);
            }
        }
        /// <summary>
        /// The method name and the procedure differ: this runs Select_DailyOTSummary. The cache key
        /// follows the procedure name, as it does in every parameterized method here.
        /// </summary>
        public static DataTable Select_DailyOverTimeReportPrint(string reportdate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_DailyOTSummary");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_DailyOTSummary", cParms);
            }

            cParms[0].Value = reportdate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_DailyOTSummary", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_DailyOTSummary ", sqlEx);
            }
        }

        /// <summary>
        /// Runs Select_DailyDeptSummaryReport for one date under its own cache key, using the same
        /// build-once, assign-every-call steps.
        /// </summary>
        public static DataTable Select_DailyDeptwiseReportPrint(string reportdate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_DailyDeptSummaryReport");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_DailyDeptSummaryReport", cParms);
            }

            cParms[0].Value = reportdate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_DailyDeptSummaryReport", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_DailyDeptSummaryReport ", sqlEx);
            }
        }
        public static DataTable Select_DailyManualPunchReportPrint(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_ManualPunch");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_ManualPunch", cParms);
            }

            // Both values are overwritten on each call. Because the cached array persists between
            // calls, leaving either one unassigned would reuse the date from the previous call.
            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_ManualPunch", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_ManualPunch ", sqlEx);
            }
        }

        public static DataTable Select_MonthlyMissPunch(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_MonthlyMissPunch");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_MonthlyMissPunch", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_MonthlyMissPunch", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_MonthlyMissPunch ", sqlEx);
            }
        }
        public static DataTable Select_DailyMissPunch(string fromdate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_DailyMissPunch");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
                        Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_DailyMissPunch", cParms);
            }

            cParms[0].Value = fromdate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_DailyMissPunch", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_DailyMissPunch ", sqlEx);
            }
        }
        /// <summary>
        /// Runs Select_MachinerawData over the range fromdate to todate. The method and procedure
        /// names differ; the error message and the cache key use the procedure name.
        /// </summary>
        public static DataTable Select_DailyRawDataReportPrint(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_MachinerawData");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_MachinerawData", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_MachinerawData", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_MachinerawData ", sqlEx);
            }
        }
            
        /// <summary>
        /// Runs Select_MonthlyPerformanceReport for a range. A cache key is tied to one array
        /// shape: if this method used a one-parameter key such as Select_DailyPerformanceReport,
        /// the cached array would have no index 1, and assigning todate would throw
        /// IndexOutOfRangeException.
        /// </summary>
        public static DataTable Select_monthlyAttendenceReportPrint(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_MonthlyPerformanceReport");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_MonthlyPerformanceReport", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_MonthlyPerformanceReport", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_MonthlyPerformanceReport ", sqlEx);
            }
        }



        public static DataTable Select_monthlysubAttendenceReportPrint(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_MonthlySubPerformanceReport");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_MonthlySubPerformanceReport", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_MonthlySubPerformanceReport", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_MonthlySubPerformanceReport ", sqlEx);
            }
        }


        /// <summary>
        /// Runs Select_MonthlySubPerformanceReportNew. Its key differs from
        /// Select_MonthlySubPerformanceReport only by the suffix, and each suffix names a separate
        /// procedure and a separate cached array.
        /// </summary>
        public static DataTable Select_monthlysubAttendenceReportPrintNew(string fromdate, string todate)       
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_MonthlySubPerformanceReportNew");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_MonthlySubPerformanceReportNew", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_MonthlySubPerformanceReportNew", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_MonthlySubPerformanceReportNew ", sqlEx);
            }
        }

        /// <summary>
        /// Another sub-performance variant. Its procedure and cache key are the string literal used
        /// throughout the body; the parameters are the same two dates in the same order.
        /// </summary>
        public static DataTable Select_monthlysubAttendenceReportPrintsharad(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_MonthlySubPerformanceReportsharad");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_MonthlySubPerformanceReportsharad", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_MonthlySubPerformanceReportsharad", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_MonthlySubPerformanceReportsharad ", sqlEx);
            }
        }

        /// <summary>
        /// Sub-performance variant whose procedure name also serves as its cache key. It has the
        /// same two-date shape, so the same index order applies.
        /// </summary>
        public static DataTable Select_monthlysubAttendenceReportPrintSmartimeSingle(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_MonthlySubPerformanceReport_SmartimeSingle");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_MonthlySubPerformanceReport_SmartimeSingle", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_MonthlySubPerformanceReport_SmartimeSingle", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_MonthlySubPerformanceReport_SmartimeSingle ", sqlEx);
            }
        }

        /// <summary>
        /// Differs from the method above only in its procedure name and cache key, both taken from
        /// the literal in the body. The arrays of the two methods are cached separately.
        /// </summary>
        public static DataTable Select_monthlysubAttendenceReportPrintSmartime(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_MonthlySubPerformanceReport_Smartime");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_MonthlySubPerformanceReport_Smartime", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_MonthlySubPerformanceReport_Smartime", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_MonthlySubPerformanceReport_Smartime ", sqlEx);
            }
        }


        /// <summary>
        /// Runs Select_MonthlyEarlydeparture for a range. The single-date early-departure method
        /// uses a different key, so the one-entry and two-entry arrays do not collide.
        /// </summary>
        public static DataTable Select_MonthlyEarlydeparture(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_MonthlyEarlydeparture");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_MonthlyEarlydeparture", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_MonthlyEarlydeparture", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_MonthlyEarlydeparture ", sqlEx);
            }
        }
        /// <summary>
        /// Range version of late arrival, running Select_latearrival. The daily method uses the key
        /// Select_DailyLateArrival with one parameter, so the two never share an array.
        /// </summary>
        public static DataTable Select_latearrival(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_latearrival");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_latearrival", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_latearrival", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_latearrival ", sqlEx);
            }
        }
        /// <summary>
        /// Runs Select_MonthlyAbsentReport for the range, following the same cache and index rules
        /// as the other two-date methods.
        /// </summary>
        public static DataTable Select_MonthlyAbsentReport(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_MonthlyAbsentReport");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_MonthlyAbsentReport", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_MonthlyAbsentReport", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_MonthlyAbsentReport ", sqlEx);
            }
        }

        /// <summary>
        /// Runs Select_MonthlyPersentReport, spelled as written. The cache key and the procedure
        /// name are the same literal and must change together.
        /// </summary>
        public static DataTable Select_MonthlyPersentReport(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_MonthlyPersentReport");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_MonthlyPersentReport", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_MonthlyPersentReport", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_MonthlyPersentReport ", sqlEx);
            }
        }
        /// <summary>
        /// Runs Select_MonthlyOTSummary for a range. Like its daily counterpart, the method name
        /// and the procedure name differ.
        /// </summary>
        public static DataTable Select_monthlysubovertimesummaryReportPrint(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_MonthlyOTSummary");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_MonthlyOTSummary", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_MonthlyOTSummary", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_MonthlyOTSummary ", sqlEx);
            }
        }
        /// <summary>
        /// This method has no Select_ prefix but runs Select_MonthlyDeptSummaryReport, using the
        /// same two-date parameter shape.
        /// </summary>
        public static DataTable MonthlyDeptSummaryReport(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_MonthlyDeptSummaryReport");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_MonthlyDeptSummaryReport", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_MonthlyDeptSummaryReport", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_MonthlyDeptSummaryReport ", sqlEx);
            }
        }
        /// <summary>
        /// Takes a start and an end date despite "Daily" in its name, and sends both to
        /// Select_DailyMachinePunch.
        /// </summary>
        public static DataTable Select_DailyMachinePunch(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_DailyMachinePunch");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_DailyMachinePunch", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_DailyMachinePunch", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_DailyMachinePunch ", sqlEx);
            }
        }
        /// <summary>
        /// Runs Select_Monthly_MAchinePunch, which is a different procedure and cache key from the
        /// Select_MonthlyMachinePunch used further down; the underscore and the capitalisation tell
        /// them apart.
        /// </summary>
        public static DataTable Select_Monthly_MAchinePunch(string fromdate,string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_Monthly_MAchinePunch");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_Monthly_MAchinePunch", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Monthly_MAchinePunch", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_Monthly_MAchinePunch ", sqlEx);
            }
        }

        /// <summary>
        /// Runs Select_DailyManuualPunch, spelled as written. This is separate from the
        /// Select_ManualPunch procedure used by Select_DailyManualPunchReportPrint, so the two
        /// methods do not return the same query.
        /// </summary>
        public static DataTable Select_DailyManualPunch(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_DailyManuualPunch");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_DailyManuualPunch", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_DailyManuualPunch", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_DailyManuualPunch ", sqlEx);
            }
        }
        /// <summary>
        /// Runs Select_MonthlyMachinePunch over the date range, caching its array under that exact
        /// name.
        /// </summary>
        public static DataTable Select_MonthlyMachinePunch(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_MonthlyMachinePunch");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_MonthlyMachinePunch", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_MonthlyMachinePunch", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_MonthlyMachinePunch ", sqlEx);
            }
        }
        public static DataTable Select_MonthlyManualPunch(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_MonthlyManualPunch");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_MonthlyManualPunch", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_MonthlyManualPunch", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_MonthlyManualPunch ", sqlEx);
            }
        }
        public static DataTable Select_LeaveDetail(string fromdate, string todate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_LeaveDetail");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@frdt", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@trdt", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_LeaveDetail", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_LeaveDetail", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_LeaveDetail ", sqlEx);
            }
        }
        public static DataTable Select_All_Temp_Lunch_Report_Print(string fromdate, string todate) {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_All_Temp_Lunch_Report_Print");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@frdt", SqlDbType.SmallDateTime, 4),
                        Database.MakeInParameter("@trdt", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_All_Temp_Lunch_Report_Print", cParms);
            }

            cParms[0].Value = fromdate;
            cParms[1].Value = todate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_All_Temp_Lunch_Report_Print", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_All_Temp_Lunch_Report_Print ", sqlEx);
            }
        }
		
		public static DataTable Select_YearlyAbsentReport(string fromdate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_YearlyAbsentReport");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@Year", SqlDbType.SmallDateTime, 4),                        
                    };
                Database.CacheParameters("Select_YearlyAbsentReport", cParms);
            }

            // Written to index 0 of the one-entry array on every call, as in the daily methods.
            cParms[0].Value = fromdate;            
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_YearlyAbsentReport", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_YearlyAbsentReport ", sqlEx);
            }
        }

        public static DataTable Select_YearlyPresentReport(string fromdate)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_YearlyPresentReport");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
                        Database.MakeInParameter("@Year", SqlDbType.SmallDateTime, 4)
                    };
                Database.CacheParameters("Select_YearlyPresentReport", cParms);
            }

            cParms[0].Value = fromdate;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_YearlyPresentReport", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_YearlyPresentReport ", sqlEx);
            }
        }

        public static DataTable Select_YearlyLeaveBal(int year)
        {
            SqlParameter[] cParms = Database.GetCacheParameter("Select_YearlyLeaveBal");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
                        Database.MakeInParameter("@Year", SqlDbType.Int, 4)                        
                    };
                Database.CacheParameters("Select_YearlyLeaveBal", cParms);
            }

            cParms[0].Value = year;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_YearlyLeaveBal", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in Select_YearlyLeaveBal ", sqlEx);
            }
        }

        /// <summary>
        /// Passes the given text to ExecuteTextDataTable and returns the resulting table. There is
        /// no parameter array, no caching and no try/catch, so a SqlException reaches the caller
        /// as-is, not as DatabaseException.
        /// </summary>
        public static DataTable Select_GetQuery(string qry)
        {
            return Database.ExecuteTextDataTable(Database._WF_APPLICATION, qry);
        }

        public static DataTable InsertEmpId(string qry) {
            SqlParameter[] cParms = Database.GetCacheParameter("InsertEmpId");
            if (cParms == null)
            {
                cParms = new SqlParameter[]
					{
						Database.MakeInParameter("@KeywordList", SqlDbType.NVarChar, 5000)
                    };
                Database.CacheParameters("InsertEmpId", cParms);
            }
            // Overwritten on every call, like the date values, since the cached array keeps the
            // previous list otherwise.
            cParms[0].Value = qry;            
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "InsertEmpId", cParms);
            }
            catch (SqlException sqlEx)
            {
                throw new DatabaseException("Error in InsertEmpId ", sqlEx);
            }
        }
           

      
        #endregion

    }
}
