/*
 * Static data-access methods that each wrap one stored procedure on the Database._WF_APPLICATION
 * connection, covering machine types and setups, raw punches, attendance, shifts, leave
 * applications, leave openings and salary details. Methods with parameters first ask
 * Database.GetCacheParameter for an array keyed by the procedure name. When that gives null, they
 * build the array with MakeInParameter and MakeOutParameter and register it through
 * CacheParameters, then write argument values by position and execute. Reads return the DataTable
 * from ExecuteDataTable. Most writes call ExecuteNonQuery and return the integer found in a
 * trailing @STATUS output parameter, while UpdateShiftDateRange and updateLeaveApplication return
 * nothing. Every method catches only SqlException and rethrows it inside a DatabaseException
 * naming the procedure; any other exception passes through unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace TelreVo
{
    public partial class BusinessObject
    {
        #region Select region
        /// <summary>
        /// Runs a procedure that takes no parameters, so null is passed in place of an array and
        /// the parameter cache is never consulted.
        /// </summary>
        public static DataTable SelectMst_MachineTypeList()
        {
            string ProcedureName = "Select_Mst_MachineType_List";
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, null);
            }
            catch (SqlException Err)
            {
                // Only SqlException is caught; it becomes the inner exception of a
                // DatabaseException whose message carries the procedure name, so the failing call
                // can be told apart from the others in this class.
                throw new DatabaseException("Error in getting " + ProcedureName + " ", Err);
            }
        }



        public static DataTable SelectMst_MachineType(int McTypeId)
        {
            SqlParameter[] cacheParams;
            string ProcedureName = "Select_Mst_MachineType";

            // The lookup is keyed by the procedure name. On null, a new array is built and
            // registered under that same name, and the assignments below index into whichever
            // array is in hand, so the layout built here is the one every assignment must follow.
            cacheParams = Database.GetCacheParameter(ProcedureName);
            if (cacheParams == null)
            {
                cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@McTypeId", SqlDbType.Int, 4)
                                                 };

                // After this registration the array's order is fixed for this key, so a change to
                // the parameter list must be matched by the index-based assignments below, or
                // values land in the wrong parameters.
                Database.CacheParameters(ProcedureName, cacheParams);
            }

            // The value is written on every call, after the cache step, so an array obtained from
            // the cache does not carry an earlier caller's McTypeId into this execution.
            cacheParams[0].Value = McTypeId;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, cacheParams);
            }
            catch (SqlException Err)
            {
                throw new DatabaseException("Error in " + ProcedureName + " ", Err);
            }
        }


        #endregion

        #region Insert region

        public static int InsertTran_MachineSetup(int McTypeId, string TypeName, int PortNo, int MCNo, string IPAddress)
        {


            //register the output parameter
            SqlParameter[] cacheParams;
            string ProcedureName = "Insert_Tran_MachineSetup";
            cacheParams = Database.GetCacheParameter(ProcedureName);
            if (cacheParams == null)
            {
                // Order is significant: the five inputs take indexes 0 to 4 and the @STATUS output
                // is index 5, which is where the result is read after execution.
                cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@McTypeId", SqlDbType.Int, 4),
					Database.MakeInParameter("@TypeName", SqlDbType.NVarChar, 50),
					Database.MakeInParameter("@PortNo", SqlDbType.Int, 4),
					Database.MakeInParameter("@MCNo", SqlDbType.Int, 4),
                    Database.MakeInParameter("@IPAddress", SqlDbType.NVarChar, 20),
                    Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
                                                 };

                Database.CacheParameters(ProcedureName, cacheParams);
            }

            // Each argument goes to the index of its entry in the array above; for example PortNo
            // goes to index 2 because @PortNo is the third entry, and IPAddress to index 4.
            cacheParams[0].Value = McTypeId;
            cacheParams[1].Value = TypeName;
            cacheParams[2].Value = PortNo;
            cacheParams[3].Value = MCNo;
            cacheParams[4].Value = IPAddress;

            //execute the stored procedure 
            try
            {
                // The call is made for its effect on the output parameter; whatever
                // ExecuteNonQuery returns is not used.
                Database.ExecuteNonQuery(Database._WF_APPLICATION, ProcedureName, cacheParams);
                // The output value is turned into text and parsed back, so a status of 1 becomes
                // "1" and then 1. A value that is not integer text makes int.Parse throw
                // FormatException, which is not a SqlException and so leaves the method unwrapped.
                return int.Parse(cacheParams[5].Value.ToString());
            }
            catch (SqlException Err)
            {
                throw new DatabaseException("Error in " + ProcedureName + " ", Err);
            }
        }
        #endregion

        #region Select region
        /// <summary>
        /// Lists every machine setup the procedure returns, with no filter; null is passed because
        /// the procedure takes no parameters.
        /// </summary>
        public static DataTable SelectTran_MachineSetupAll()
        {
            string ProcedureName = "Select_Tran_MachineSetup_All";
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, null);
            }
            catch (SqlException Err)
            {
                throw new DatabaseException("Error in getting " + ProcedureName + " ", Err);
            }
        }
        #endregion


        #region Select region
        /// <summary>
        /// Fetches machine setup rows for one MCSetupId, which is the only parameter, at index 0.
        /// </summary>
        public static DataTable SelectTran_MachineSetup(int MCSetupId)
        {
            SqlParameter[] cacheParams;
            string ProcedureName = "Select_Tran_MachineSetup";

            cacheParams = Database.GetCacheParameter(ProcedureName);
            if (cacheParams == null)
            {
                cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@MCSetupId", SqlDbType.Int, 4)
                                                 };

                Database.CacheParameters(ProcedureName, cacheParams);
            }

            cacheParams[0].Value = MCSetupId;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, cacheParams);
            }
            catch (SqlException Err)
            {
                throw new DatabaseException("Error in " + ProcedureName + " ", Err);
            }
        }
        #endregion

        #region  Delete region
        public static int DeleteTran_MachineSetup(int MCSetupId)
        {
            //register the output parameter
            SqlParameter[] cacheParams;
            string ProcedureName = "Delete_Tran_MachineSetup";

            cacheParams = Database.GetCacheParameter(ProcedureName);
            if (cacheParams == null)
            {
                cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@MCSetupId", SqlDbType.Int, 4),
					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
                                                 };

                Database.CacheParameters(ProcedureName, cacheParams);
            }

            cacheParams[0].Value = MCSetupId;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, ProcedureName, cacheParams);
                // @STATUS is index 1 here because only one input comes before it.
                return int.Parse(cacheParams[1].Value.ToString());
            }
            catch (SqlException Err)
            {
                throw new DatabaseException("Error in " + ProcedureName + " ", Err);
            }
        }
        #endregion

        #region Update region
        /// <summary>
        /// Updates a machine setup. MCSetupId comes last among the arguments, after the editable
        /// fields, which mirrors its place as the last input in the array below.
        /// </summary>
        public static int UpdateTran_MachineSetup(int McTypeId, string TypeName, int PortNo, int MCNo, string IPAddress,int MCSetupId)
        {
            //register the output parameter
            SqlParameter[] cacheParams;
            string ProcedureName = "Update_Tran_MachineSetup";

            cacheParams = Database.GetCacheParameter(ProcedureName);
            if (cacheParams == null)
            {
                // Seven entries: six inputs at indexes 0 to 5, with @MCSetupId at 5, and the
                // @STATUS output at 6.
                cacheParams = new SqlParameter[] { 
					
					Database.MakeInParameter("@McTypeId", SqlDbType.Int, 4),
					Database.MakeInParameter("@TypeName", SqlDbType.NVarChar, 50),
					Database.MakeInParameter("@PortNo", SqlDbType.Int, 4),
					Database.MakeInParameter("@MCNo", SqlDbType.Int, 4),
					Database.MakeInParameter("@IPAddress", SqlDbType.NVarChar, 20),
					Database.MakeInParameter("@MCSetupId", SqlDbType.Int, 4),
                    Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
                                                 };

                Database.CacheParameters(ProcedureName, cacheParams);
            }


            // The assignments follow the array order exactly; moving @MCSetupId earlier in the
            // array without changing these indexes would send the id to a field such as @McTypeId.
            cacheParams[0].Value = McTypeId;
            cacheParams[1].Value = TypeName;
            cacheParams[2].Value = PortNo;
            cacheParams[3].Value = MCNo;
            cacheParams[4].Value = IPAddress;
            cacheParams[5].Value = MCSetupId;

            //execute the stored procedure 
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, ProcedureName, cacheParams);
                // Status comes from index 6, the last entry. Adding an input before @STATUS would
                // move it to 7, and this index would then read an input instead.
                return int.Parse(cacheParams[6].Value.ToString());
            }
            catch (SqlException Err)
            {
                throw new DatabaseException("Error in " + ProcedureName + " ", Err);
            }
        }

        #endregion


        #region Insert region
        public static int Insert_Tran_MachineRawPunche(string Cardno, string pdate, char p_day, char ismanual, string paycode)
        {

            //register the output parameter
            SqlParameter[] cacheParams;
            string ProcedureName = "Insert_Tran_MachineRawPunch";

            cacheParams = Database.GetCacheParameter(ProcedureName);
            if (cacheParams == null)
            {
                // @PunchDatetime is typed SmallDateTime here, which SQL Server keeps only to the
                // minute, so seconds in pdate are rounded off in the value sent.
                cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@CardNo", SqlDbType.NVarChar, 50),
					Database.MakeInParameter("@PunchDatetime", SqlDbType.SmallDateTime, 100),
                    Database.MakeInParameter("@P_Day", SqlDbType.Char, 1),
					Database.MakeInParameter("@ISManual", SqlDbType.Char, 1),
                    Database.MakeInParameter("@PayCode", SqlDbType.NVarChar, 50),
                    Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
                                                 };

                Database.CacheParameters(ProcedureName, cacheParams);
            }

            cacheParams[0].Value = Cardno;
            // pdate is a string assigned to a date-typed parameter. Turning it into a date is left
            // to the provider, so the text must be in a form the provider can convert.
            cacheParams[1].Value = pdate;
            // p_day and ismanual are single chars, matching the Char(1) parameters at indexes 2
            // and 3.
            cacheParams[2].Value = p_day;
            cacheParams[3].Value = ismanual;
            cacheParams[4].Value = paycode;

            //execute the stored procedure 
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, ProcedureName, cacheParams);
                // Index 5 holds @STATUS, after the five inputs; the same text-then-parse step as
                // the other writes applies.
                return int.Parse(cacheParams[5].Value.ToString());
            }
            catch (SqlException Err)
            {
                throw new DatabaseException("Error in " + ProcedureName + " ", Err);
            }
        }
        #endregion


        #region Select region
        /// <summary>
        /// Lists employees through a procedure with no parameters, so null is passed and the cache
        /// is not used.
        /// </summary>
        public static DataTable SelectMst_EmployeeList()
        {
            string ProcedureName = "Select_Mst_Employee_List";
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, null);
            }
            catch (SqlException Err)
            {
                throw new DatabaseException("Error in getting " + ProcedureName + " ", Err);
            }
        }

        /// <summary>
        /// Runs Select_mst_employee_manualPunch with Empcode as its only parameter, at index 0, and
        /// returns the resulting rows.
        /// </summary>
        public static DataTable Select_mst_employee_manualPunch(string Empcode)
            {
                SqlParameter[] cacheParams;
                string ProcedureName = "Select_mst_employee_manualPunch";

                cacheParams = Database.GetCacheParameter(ProcedureName);
                if (cacheParams == null)
                {
                    cacheParams = new SqlParameter[] { 
                        Database.MakeInParameter("@Empcode", SqlDbType.NVarChar, 50)
                                                     };

                    Database.CacheParameters(ProcedureName, cacheParams);
                }

                cacheParams[0].Value = Empcode;
                try
                {
                    return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, cacheParams);
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in " + ProcedureName + " ", Err);
                }
            }

            #endregion

        #region Select region
            /// <summary>
            /// Fetches raw punch rows for one Tran_MachineRawPunchId.
            /// </summary>
            public static DataTable Select_Tran_MachineRawPunch(int Tran_MachineRawPunchId)
            {
                SqlParameter[] cacheParams;
                string ProcedureName = "Select_Tran_MachineRawPunch";

                cacheParams = Database.GetCacheParameter(ProcedureName);
                if (cacheParams == null)
                {
                    cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@Tran_MachineRawPunchId", SqlDbType.Int, 4)
                                                 };

                    Database.CacheParameters(ProcedureName, cacheParams);
                }

                cacheParams[0].Value = Tran_MachineRawPunchId;
                try
                {
                    return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, cacheParams);
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in " + ProcedureName + " ", Err);
                }
            }
            #endregion
        #region Select region
                /// <summary>
                /// Returns all raw punch rows; the procedure takes no parameters.
                /// </summary>
                public static DataTable Select_Tran_MachineRawPunch_All()
                {
                    string ProcedureName = "Select_Tran_MachineRawPunch_All";
                    try
                    {
                        return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, null);
                    }
                    catch (SqlException Err)
                    {
                        throw new DatabaseException("Error in getting " + ProcedureName + " ", Err);
                    }
                }
            #endregion
        #region Update region
                /// <summary>
                /// Edits an existing raw punch. The argument and array order (Paycode,
                /// PunchDatetime, p_day, IsManual, id) differs from Insert_Tran_MachineRawPunche,
                /// so indexes cannot be copied between the two methods.
                /// </summary>
                public static int Update_Tran_MachineRawPunch(string Paycode,string PunchDatetime,char p_day,char IsManual,int Tran_MachineRawPunchId)
                {
                    //register the output parameter
                    SqlParameter[] cacheParams;
                    string ProcedureName = "Update_Tran_MachineRawPunch";

                    cacheParams = Database.GetCacheParameter(ProcedureName);
                    if (cacheParams == null)
                    {
                        // Unlike the insert, @PunchDatetime is typed DateTime here, so seconds in
                        // the string are kept rather than rounded to the minute.
                        cacheParams = new SqlParameter[] { 
					        Database.MakeInParameter("@Paycode", SqlDbType.NVarChar, 40),
					        Database.MakeInParameter("@PunchDatetime", SqlDbType.DateTime, 50),
					        Database.MakeInParameter("@P_Day", SqlDbType.Char, 1),
					        Database.MakeInParameter("@ISManual", SqlDbType.Char, 1),
					        Database.MakeInParameter("@Tran_MachineRawPunchId", SqlDbType.Int, 6),
                            Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
                                                     };

                        Database.CacheParameters(ProcedureName, cacheParams);
                    }


                    cacheParams[0].Value = Paycode;
                    cacheParams[1].Value = PunchDatetime;
                    cacheParams[2].Value = p_day;
                    cacheParams[3].Value = IsManual;
                    // The row id is written last among the inputs, at index 4, matching its entry
                    // in the array.
                    cacheParams[4].Value = Tran_MachineRawPunchId;
                    //execute the stored procedure 
                    try
                    {
                        Database.ExecuteNonQuery(Database._WF_APPLICATION, ProcedureName, cacheParams);
                        // @STATUS is index 5, after the five inputs.
                        return int.Parse(cacheParams[5].Value.ToString());
                    }
                    catch (SqlException Err)
                    {
                        throw new DatabaseException("Error in " + ProcedureName + " ", Err);
                    }
                }

            #endregion
        #region Select region

            public static DataTable Select_Tran_MachineRawPunchByDate(string cardno,string Date)
            {
                SqlParameter[] cacheParams;
                string ProcedureName = "Select_Tran_MachineRawPunchByDate";

                cacheParams = Database.GetCacheParameter(ProcedureName);
                if (cacheParams == null)
                {
                    cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@Cardno", SqlDbType.NVarChar, 50),
                    Database.MakeInParameter("@ByDate", SqlDbType.SmallDateTime, 50) 
                                                 };

                    Database.CacheParameters(ProcedureName, cacheParams);
                }

                cacheParams[0].Value = cardno;
                // Date is sent as text into a SmallDateTime parameter, so any time part is rounded
                // to the minute. Whether a whole day or an exact time is matched depends on the
                // procedure's SQL.
                cacheParams[1].Value = Date;

                try
                {
                    return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, cacheParams);
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in " + ProcedureName + " ", Err);
                }
            }


            #endregion
        #region Select region
            public static DataTable Select_Tran_Attendance_ByDateAndEmpcode(int empno,string Date)
            {
                SqlParameter[] cacheParams;
                string ProcedureName = "Select_Tran_Attendance_ByDateAndEmpcode";

                cacheParams = Database.GetCacheParameter(ProcedureName);
                if (cacheParams == null)
                {
                    cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@EmpId", SqlDbType.NVarChar, 50),
                    Database.MakeInParameter("@ByDate", SqlDbType.SmallDateTime, 50) 
                                                 };

                    Database.CacheParameters(ProcedureName, cacheParams);
                }

                cacheParams[0].Value = empno;
                cacheParams[1].Value = Date;

                try
                {
                    return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, cacheParams);
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in " + ProcedureName + " ", Err);
                }
            }
            #endregion

        #region Select region
            public static DataTable GetTran_Attendance(int empid)
            {
                SqlParameter[] cacheParams;
                string ProcedureName = "GetTran_Attendance";

                cacheParams = Database.GetCacheParameter(ProcedureName);
                if (cacheParams == null)
                {
                    cacheParams = new SqlParameter[] { 
					    Database.MakeInParameter("@Empid", SqlDbType.Int, 4) 
                                                     };

                    Database.CacheParameters(ProcedureName, cacheParams);
                }

                cacheParams[0].Value = empid;

                try
                {
                    return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, cacheParams);
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in " + ProcedureName + " ", Err);
                }
            }


            #endregion
        #region Update region
            /// <summary>
            /// Applies a shift code over a date range. The method is void, so the only sign of
            /// success is that no exception is thrown.
            /// </summary>
            public static void UpdateShiftDateRange(string fromdate, string todate, string shiftCode,string KeywordList)
            {
                SqlParameter[] cacheParams;
                string ProcedureName = "UpdateShiftDateRange";

                cacheParams = Database.GetCacheParameter(ProcedureName);
                if (cacheParams == null)
                {
                    // Four inputs and no output parameter, so nothing is read back after
                    // execution. KeywordList travels as a single NVarChar value, however many
                    // items it holds.
                    cacheParams = new SqlParameter[] { 
					
					Database.MakeInParameter("@fromdate", SqlDbType.DateTime, 20),
					Database.MakeInParameter("@todate", SqlDbType.DateTime, 20),
					Database.MakeInParameter("@shiftCode", SqlDbType.Char, 10),
					Database.MakeInParameter("@KeywordList", SqlDbType.NVarChar, 400)
                    
                                                 };

                    Database.CacheParameters(ProcedureName, cacheParams);
                }

                // fromdate and todate are strings going into DateTime parameters; conversion is
                // left to the provider, as with the other date arguments in this class.
                cacheParams[0].Value = fromdate;
                cacheParams[1].Value = todate;
                cacheParams[2].Value = shiftCode;
                cacheParams[3].Value = KeywordList;
                
                //execute the stored procedure 
                try
                {
                    Database.ExecuteNonQuery(Database._WF_APPLICATION, ProcedureName, cacheParams);
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in " + ProcedureName + " ", Err);
                }
            }
            #endregion
        #region Select region
            /// <summary>
            /// Returns the leave application rows for one employee id.
            /// </summary>
            public static DataTable Select_LeaveApplication(int empid)
            {
                SqlParameter[] cacheParams;
                string ProcedureName = "Select_LeaveApplication";

                cacheParams = Database.GetCacheParameter(ProcedureName);
                if (cacheParams == null)
                {
                    cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@Empid", SqlDbType.Int, 4)
                                                 };

                    Database.CacheParameters(ProcedureName, cacheParams);
                }

                cacheParams[0].Value = empid;
                try
                {
                    return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, cacheParams);
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in " + ProcedureName + " ", Err);
                }


            }


            #endregion
        #region Select region
            /// <summary>
            /// Runs Select_LeaveByParentId with Parentid as its only parameter and returns the
            /// resulting rows.
            /// </summary>
            public static DataTable Select_LeaveByParentId(int Parentid)
            {
                SqlParameter[] cacheParams;
                string ProcedureName = "Select_LeaveByParentId";

                cacheParams = Database.GetCacheParameter(ProcedureName);
                if (cacheParams == null)
                {




                    cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@Parentid", SqlDbType.Int, 4)
                                                 };

                    Database.CacheParameters(ProcedureName, cacheParams);
                }

                cacheParams[0].Value = Parentid;
                try
                {
                    return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, cacheParams);
                }
                catch (SqlException Err)
                {
                    // This message is a fixed literal, not built from ProcedureName, so renaming
                    // the procedure above would leave the message naming the old one.
                    throw new DatabaseException("Error in Select_LeaveByParentId", Err);
                }


            }


            #endregion
        #region Update region
            /// <summary>
            /// Writes approval fields for the leave row identified by RwId. Like
            /// UpdateShiftDateRange it returns nothing, so callers get no status.
            /// </summary>
            public static void updateLeaveApplication(string Fromdate, string Todate,string ApprovedStatus,int ApprovedBy,string Remark,int RwId)
            {
                SqlParameter[] cacheParams;
                string ProcedureName = "Update_Mst_LeaveApplication";

                cacheParams = Database.GetCacheParameter(ProcedureName);
                if (cacheParams == null)
                {



                    // Six inputs and no @STATUS. RwId is last, at index 5, after the two dates,
                    // status text, approver and remark.
                    cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@Fromdate", SqlDbType.DateTime, 20),
					Database.MakeInParameter("@Todate", SqlDbType.DateTime, 28),
                    Database.MakeInParameter("@ApprovedStatus", SqlDbType.NVarChar, 28),
                    Database.MakeInParameter("@ApprovedBy", SqlDbType.Int, 6),
                    Database.MakeInParameter("@Remark", SqlDbType.NVarChar, 150),
					Database.MakeInParameter("@RwId", SqlDbType.Int, 5)
                    
                    
                    
                                                 };

                    Database.CacheParameters(ProcedureName, cacheParams);
                }


                // Fromdate and Todate are strings for DateTime parameters; the indexes 0 to 5
                // follow the array order above one for one.
                cacheParams[0].Value = Fromdate;
                cacheParams[1].Value = Todate;
                cacheParams[2].Value = ApprovedStatus;
                cacheParams[3].Value = ApprovedBy;
                cacheParams[4].Value = Remark;
                cacheParams[5].Value = RwId;

                //execute the stored procedure 
                try
                {
                    Database.ExecuteNonQuery(Database._WF_APPLICATION, ProcedureName, cacheParams);
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in " + ProcedureName, Err);
                }
            }

            #endregion

        #region Delete region
            public static int Delete_Mst_LeaveApplication(decimal RwId)
            {
                //register the output parameter
                SqlParameter[] cacheParams;
                string ProcedureName = "Delete_Mst_LeaveApplication";

                cacheParams = Database.GetCacheParameter(ProcedureName);
                if (cacheParams == null)
                {
                    cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@RwId", SqlDbType.Int, 4),
					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
                                                 };

                    Database.CacheParameters(ProcedureName, cacheParams);
                }

                cacheParams[0].Value = RwId;
                //execute the stored procedure 
                try
                {
                    Database.ExecuteNonQuery(Database._WF_APPLICATION, ProcedureName, cacheParams);
                    // Same status handling as the other deletes: the output value is turned into
                    // text and parsed as an int.
                    return int.Parse(cacheParams[1].Value.ToString());
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in " + ProcedureName + " ", Err);
                }




            }


            #endregion
        #region Select region
            public static DataTable SelectMst_SearchLeaveAll(string Empcode)
            {

                SqlParameter[] cacheParams;
                string ProcedureName = "Select_Mst_SerchLeave_All";

                cacheParams = Database.GetCacheParameter(ProcedureName);
                if (cacheParams == null)
                {
                    cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@Empcode", SqlDbType.NVarChar, 10)
                                                 };

                    Database.CacheParameters(ProcedureName, cacheParams);
                }

                cacheParams[0].Value = Empcode;

                try
                {
                    return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, cacheParams);
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in " + ProcedureName + " ", Err);
                }
            }
            #endregion
            #region  Delete region
            public static int Delete_TranMachineRawPunch(int Tran_MachineRawPunchId)
            {
                //register the output parameter
                SqlParameter[] cacheParams;
                string ProcedureName = "Delete_Tran_MachineRawPunch";

                cacheParams = Database.GetCacheParameter(ProcedureName);
                if (cacheParams == null)
                {
                    cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@Tran_MachineRawPunchId", SqlDbType.Int, 4),
					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
                                                 };

                    Database.CacheParameters(ProcedureName, cacheParams);
                }

                cacheParams[0].Value = Tran_MachineRawPunchId;
                try
                {
                    Database.ExecuteNonQuery(Database._WF_APPLICATION, ProcedureName, cacheParams);
                    return int.Parse(cacheParams[1].Value.ToString());
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in " + ProcedureName + " ", Err);
                }
            }
            #endregion

            #region Select region
            public static DataTable Select_monthlyovertimeReportPrint(string fromdate, string todate)
            {
                SqlParameter[] cacheParams;
                string ProcedureName = "Select_MonthlySubPerformanceReport";

                cacheParams = Database.GetCacheParameter(ProcedureName);
                if (cacheParams == null)
                {
                    cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@fordate", SqlDbType.SmallDateTime, 4),
                    Database.MakeInParameter("@todate", SqlDbType.SmallDateTime, 4) 
                                                 };

                    Database.CacheParameters(ProcedureName, cacheParams);
                }

                cacheParams[0].Value = fromdate;
                cacheParams[1].Value = todate;

                try
                {
                    return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, cacheParams);
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in " + ProcedureName + " ", Err);
                }
            }
            #endregion

            #region Select region
            public static DataTable Select_EmployeeId(string cardno)
            {
                SqlParameter[] cacheParams;
                string ProcedureName = "Select_EmployeeId";

                cacheParams = Database.GetCacheParameter(ProcedureName);
                if (cacheParams == null)
                {
                    cacheParams = new SqlParameter[] { 
                        Database.MakeInParameter("@empcode", SqlDbType.NVarChar, 10)
                                                 };

                    Database.CacheParameters(ProcedureName, cacheParams);
                }

                cacheParams[0].Value = cardno;

                try
                {
                    return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, cacheParams);
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in " + ProcedureName + " ", Err);
                }
            }
            #endregion
            #region Select region
            /// <summary>
            /// Lists shifts through Select_Mst_Shift_List_forHDay, which takes no parameters.
            /// </summary>
            public static DataTable SelectMst_ShiftListforEmpHalfday()
            {
                string ProcedureName = "Select_Mst_Shift_List_forHDay";
                try
                {
                    return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, null);
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in getting " + ProcedureName + " ", Err);
                }
            }
            #endregion


            #region Select region
            /// <summary>
            /// Returns the rows of GetEmpAndCardNo; no parameters, so null is passed and the cache
            /// is not used.
            /// </summary>
            public static DataTable GetEmpAndCardNo()
            {
                string ProcedureName = "GetEmpAndCardNo";
                try
                {
                    return Database.ExecuteDataTable(Database._WF_APPLICATION, ProcedureName, null);
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in getting " + ProcedureName + " ", Err);
                }
            }
            #endregion
            #region Update region
            public static int Update_MstLeaveOpening(int LeaveTypeId, int YearNo, decimal Opening, string LtypeCode)
            {
                //register the output parameter
                SqlParameter[] cacheParams;
                string ProcedureName = "Update_MstLeaveOpening";

                cacheParams = Database.GetCacheParameter(ProcedureName);
                if (cacheParams == null)
                {




                    // Four inputs at indexes 0 to 3, then @STATUS at 4. Opening is the only
                    // decimal input and is assigned unchanged to the Decimal parameter.
                    cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@LeaveTypeId", SqlDbType.Int, 4),
					Database.MakeInParameter("@YearNo", SqlDbType.Int, 4),
					Database.MakeInParameter("@Opening", SqlDbType.Decimal, 5),
					Database.MakeInParameter("@LtypeCode", SqlDbType.NVarChar, 10),
					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
                                                 };

                    Database.CacheParameters(ProcedureName, cacheParams);
                }


                cacheParams[0].Value = LeaveTypeId;
                cacheParams[1].Value = YearNo;
                cacheParams[2].Value = Opening;
                cacheParams[3].Value = LtypeCode;


                //execute the stored procedure 
                try
                {
                    Database.ExecuteNonQuery(Database._WF_APPLICATION, ProcedureName, cacheParams);
                    // Index 4 is @STATUS; for example a procedure that sets 0 makes this method
                    // return 0.
                    return int.Parse(cacheParams[4].Value.ToString());
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in " + ProcedureName + " ", Err);
                }


            }


            #endregion

            #region  Delete region
            public static int DeleteMst_SalaryDetail(decimal EmpId)
            {
                //register the output parameter
                SqlParameter[] cacheParams;
                string ProcedureName = "Delete_Mst_SalaryDetail";

                cacheParams = Database.GetCacheParameter(ProcedureName);
                if (cacheParams == null)
                {
                    cacheParams = new SqlParameter[] { 
					Database.MakeInParameter("@EmpId", SqlDbType.Decimal, 9),
					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
                                                 };

                    Database.CacheParameters(ProcedureName, cacheParams);
                }

                cacheParams[0].Value = EmpId;
                //execute the stored procedure 
                try
                {
                    Database.ExecuteNonQuery(Database._WF_APPLICATION, ProcedureName, cacheParams);
                    // @STATUS is index 1, after the single input, and goes through the same
                    // text-then-parse step.
                    return int.Parse(cacheParams[1].Value.ToString());
                }
                catch (SqlException Err)
                {
                    throw new DatabaseException("Error in " + ProcedureName + " ", Err);
                }
            }

            #endregion
    }
}
