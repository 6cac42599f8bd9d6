/*
 * Wraps stored procedures for employee records, the corporate policy, office-time policies and a
 * set of printable master lists, each as a static method on the partial BusinessObject class. The
 * methods that send parameters follow one pattern: look up a parameter array cached under the
 * procedure name, build and cache it when none is stored, fill its values by position, then run
 * the procedure against the Database._WF_APPLICATION connection. Write methods return the integer
 * read back from a trailing @STATUS output parameter, and read methods return a DataTable. A
 * SqlException from any call is rethrown as a DatabaseException whose message names the procedure.
 * Reads that send no parameters pass null instead of an array.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace TelreVo
{

    public partial class BusinessObject
    {
        public static int Insertmst_employee(string EmpName, string FatherName, string EmpCode, string pwd, string CardNo, int CompanyId, int DeptId, int DesigId, int BranchId, int OTimePoliceId, string DateofJoin, int ShiftId, string ShiftType, string ShiftPatternId, int SuperiourName, bool IsAutoShift, string Auto_Shifts, string FirstOffDay, string SecondOffDayType, string SecondOffDay, int HalfDayShiftId, string SecondWeekOffDays, int ShiftRemaindays, int CDays, string ShiftStartDate, string ShiftCode, string HalfDayShiftCode, string ImagePath, int By_User, string emailAddess, string BSalary)
        {
            // The cache key is the procedure name. A null result means no array is stored yet,
            // which the block below handles by building and storing one, so later calls skip
            // construction.
            SqlParameter[] _params = Database.GetCacheParameter("Insert_mst_employee");
            // The literal "0" is treated as no email. An input of "0" is sent as an empty string,
            // while any other value, including null, passes through unchanged.
            if ((emailAddess == "0"))
            {
                emailAddess = "";
            }
            // Runs only when nothing is cached. The names and order declared here fix the meaning
            // of every index used below, so the array and the index assignments must change
            // together.
            if ((_params == null))
            {
                // The declared types and lengths limit what the procedure receives, for example 10
                // characters for EmpCode and CardNo and 150 for EmailAddress. DateofJoin and
                // ShiftStartDate arrive as strings but are declared SmallDateTime, so their
                // conversion happens when the command runs.
                _params = new SqlParameter[] {
					Database.MakeInParameter("@EmpName", SqlDbType.NVarChar, 50), 
					Database.MakeInParameter("@FatherName", SqlDbType.NVarChar, 50), 
					Database.MakeInParameter("@EmpCode", SqlDbType.NVarChar, 10), 
					Database.MakeInParameter("@pwd", SqlDbType.NVarChar, 25), 
					Database.MakeInParameter("@CardNo", SqlDbType.NVarChar, 10), 
					Database.MakeInParameter("@CompanyId", SqlDbType.Int, 4), 
					Database.MakeInParameter("@DeptId", SqlDbType.Int, 4), 
					Database.MakeInParameter("@DesigId", SqlDbType.Int, 4), 
					Database.MakeInParameter("@BranchId", SqlDbType.Int, 4), 
					Database.MakeInParameter("@OTimePoliceId", SqlDbType.Int, 4), 
					Database.MakeInParameter("@DateofJoin", SqlDbType.SmallDateTime, 4), 
					Database.MakeInParameter("@ShiftId", SqlDbType.Int, 4), 
					Database.MakeInParameter("@ShiftType", SqlDbType.NVarChar, 10), 
					Database.MakeInParameter("@ShiftPatternId", SqlDbType.NVarChar, 50), 
					Database.MakeInParameter("@SuperiourName", SqlDbType.Int, 4), 
					Database.MakeInParameter("@IsAutoShift", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@Auto_Shifts", SqlDbType.NVarChar, 50), 
					Database.MakeInParameter("@FirstOffDay", SqlDbType.Char, 15), 
					Database.MakeInParameter("@SecondOffDayType", SqlDbType.NVarChar, 15), 
					Database.MakeInParameter("@SecondOffDay", SqlDbType.Char, 15), 
					Database.MakeInParameter("@HalfDayShiftId", SqlDbType.Int, 4), 
					Database.MakeInParameter("@SecondWeekOffDays", SqlDbType.NVarChar, 20), 
					Database.MakeInParameter("@ShiftRemaindays", SqlDbType.Int, 4), 
					Database.MakeInParameter("@CDays", SqlDbType.Int, 4), 
					Database.MakeInParameter("@ShiftStartDate", SqlDbType.SmallDateTime, 4), 
					Database.MakeInParameter("@ShiftCode", SqlDbType.Char, 3), 
					Database.MakeInParameter("@HalfDayShiftCode", SqlDbType.Char, 3), 
					Database.MakeInParameter("@By_User", SqlDbType.Int, 4), 
					Database.MakeInParameter("@EmailAddress", SqlDbType.NVarChar, 150), 
					Database.MakeInParameter("@BSalary", SqlDbType.NVarChar, 50), 
					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)};
                // Stored under the same key the lookup above uses. If the two strings differed,
                // the lookup would keep returning null and every call would rebuild the array.
                Database.CacheParameters("Insert_mst_employee", _params);
            }
            // Values are assigned on every call, whether the array was just built or came from the
            // cache, so each input reflects the current arguments.
            _params[0].Value = EmpName;
            _params[1].Value = FatherName;
            _params[2].Value = EmpCode;
            _params[3].Value = pwd;
            _params[4].Value = CardNo;
            _params[5].Value = CompanyId;
            _params[6].Value = DeptId;
            _params[7].Value = DesigId;
            _params[8].Value = BranchId;
            _params[9].Value = OTimePoliceId;
            _params[10].Value = DateofJoin;
            _params[11].Value = ShiftId;
            _params[12].Value = ShiftType;
            _params[13].Value = ShiftPatternId;
            _params[14].Value = SuperiourName;
            _params[15].Value = IsAutoShift;
            _params[16].Value = Auto_Shifts;
            _params[17].Value = FirstOffDay;
            _params[18].Value = SecondOffDayType;
            _params[19].Value = SecondOffDay;
            _params[20].Value = HalfDayShiftId;
            _params[21].Value = SecondWeekOffDays;
            _params[22].Value = ShiftRemaindays;
            _params[23].Value = CDays;
            _params[24].Value = ShiftStartDate;
            _params[25].Value = ShiftCode;
            _params[26].Value = HalfDayShiftCode;
            // Slot 27 is @By_User here, while the update method puts @EmpId at the same index.
            // This works because each array is cached under its own procedure name.
            _params[27].Value = By_User;
            // Sends the email after the "0" substitution above.
            _params[28].Value = emailAddess;
            _params[29].Value = BSalary;
            try
            {
                // The procedure must execute before the status is read, because the output
                // parameter only receives its value from the execution.
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_mst_employee", _params);
                // The status is turned into text and parsed back to int. Only SqlException is
                // caught below, so a missing or non-numeric status raises from this line without
                // the DatabaseException wrapper.
                return int.Parse(_params[30].Value.ToString());
            }
            catch (SqlException eSql)
            {
                // Keeps the SqlException as the inner exception and adds the procedure name, so
                // callers can handle one exception type for every method in this file.
                throw new DatabaseException("Error in Insert_mst_employee ", eSql);
            }
        }

        public static int Updatemst_employee(string EmpName, string FatherName, string EmpCode, string pwd, string CardNo, int CompanyId, int DeptId, int DesigId, int BranchId, int OTimePoliceId, string DateofJoin, int ShiftId, string ShiftType, string ShiftPatternId, int SuperiourName, bool IsAutoShift, string Auto_Shifts, string FirstOffDay, string SecondOffDayType, string SecondOffDay, int HalfDayShiftId, string SecondWeekOffDays, int ShiftRemaindays, int CDays, string ShiftStartDate, string ShiftCode, string HalfDayShiftCode, string ImagePath, int Empid, string emailAddess, string BSalary)
        {
            // Looked up under its own key, so this array never shares a cache entry with the
            // insert array even though the two have nearly the same shape.
            SqlParameter[] _params = Database.GetCacheParameter("Update_mst_employee");
            // Same rule as on insert: an email of "0" is sent as an empty string.
            if ((emailAddess == "0"))
            {
                emailAddess = "";
            }
            if ((_params == null))
            {
                _params = new SqlParameter[] {
					Database.MakeInParameter("@EmpName", SqlDbType.NVarChar, 50), 
					Database.MakeInParameter("@FatherName", SqlDbType.NVarChar, 50), 
					Database.MakeInParameter("@EmpCode", SqlDbType.NVarChar, 10), 
					Database.MakeInParameter("@pwd", SqlDbType.NVarChar, 25), 
					Database.MakeInParameter("@CardNo", SqlDbType.NVarChar, 10), 
					Database.MakeInParameter("@CompanyId", SqlDbType.Int, 4), 
					Database.MakeInParameter("@DeptId", SqlDbType.Int, 4), 
					Database.MakeInParameter("@DesigId", SqlDbType.Int, 4), 
					Database.MakeInParameter("@BranchId", SqlDbType.Int, 4), 
					Database.MakeInParameter("@OTimePoliceId", SqlDbType.Int, 4), 
					Database.MakeInParameter("@DateofJoin", SqlDbType.SmallDateTime, 4), 
					Database.MakeInParameter("@ShiftId", SqlDbType.Int, 4), 
					Database.MakeInParameter("@ShiftType", SqlDbType.NVarChar, 10), 
					Database.MakeInParameter("@ShiftPatternId", SqlDbType.NVarChar, 50), 
					Database.MakeInParameter("@SuperiourName", SqlDbType.Int, 4), 
					Database.MakeInParameter("@IsAutoShift", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@Auto_Shifts", SqlDbType.NVarChar, 50), 
					Database.MakeInParameter("@FirstOffDay", SqlDbType.Char, 15), 
					Database.MakeInParameter("@SecondOffDayType", SqlDbType.NVarChar, 15), 
					Database.MakeInParameter("@SecondOffDay", SqlDbType.Char, 15), 
					Database.MakeInParameter("@HalfDayShiftId", SqlDbType.Int, 4), 
					Database.MakeInParameter("@SecondWeekOffDays", SqlDbType.NVarChar, 20), 
					Database.MakeInParameter("@ShiftRemaindays", SqlDbType.Int, 4), 
					Database.MakeInParameter("@CDays", SqlDbType.Int, 4), 
					Database.MakeInParameter("@ShiftStartDate", SqlDbType.SmallDateTime, 4), 
					Database.MakeInParameter("@ShiftCode", SqlDbType.Char, 3), 
					Database.MakeInParameter("@HalfDayShiftCode", SqlDbType.Char, 3), 
					Database.MakeInParameter("@EmpId", SqlDbType.Int, 4), 
					Database.MakeInParameter("@EmailAddress", SqlDbType.NVarChar, 150), 
					Database.MakeInParameter("@BSalary", SqlDbType.NVarChar, 50), 
					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)};
                Database.CacheParameters("Update_mst_employee", _params);
            }
            _params[0].Value = EmpName;
            _params[1].Value = FatherName;
            _params[2].Value = EmpCode;
            _params[3].Value = pwd;
            _params[4].Value = CardNo;
            _params[5].Value = CompanyId;
            _params[6].Value = DeptId;
            _params[7].Value = DesigId;
            _params[8].Value = BranchId;
            _params[9].Value = OTimePoliceId;
            _params[10].Value = DateofJoin;
            _params[11].Value = ShiftId;
            _params[12].Value = ShiftType;
            _params[13].Value = ShiftPatternId;
            _params[14].Value = SuperiourName;
            _params[15].Value = IsAutoShift;
            _params[16].Value = Auto_Shifts;
            _params[17].Value = FirstOffDay;
            _params[18].Value = SecondOffDayType;
            _params[19].Value = SecondOffDay;
            _params[20].Value = HalfDayShiftId;
            _params[21].Value = SecondWeekOffDays;
            _params[22].Value = ShiftRemaindays;
            _params[23].Value = CDays;
            _params[24].Value = ShiftStartDate;
            _params[25].Value = ShiftCode;
            _params[26].Value = HalfDayShiftCode;
            // Empid fills @EmpId and selects which employee row the procedure updates.
            _params[27].Value = Empid;
            _params[28].Value = emailAddess;
            _params[29].Value = BSalary;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_mst_employee", _params);
                // The status is parsed the same way as on insert, and a missing or non-numeric
                // value fails here in the same unwrapped way.
                return int.Parse(_params[30].Value.ToString());
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in Update_mst_employee ", eSql);
            }
        }

        /// <summary>
        /// Returns the full result of Select_mst_employee_All as one DataTable. Null is passed
        /// because this procedure is called without parameters.
        /// </summary>
        public static DataTable Selectmst_employeeAll()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_mst_employee_All", null);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in getting Select_mst_employee_All ", eSql);
            }
        }

        /// <summary>
        /// Sets the stored image path for one employee. Unlike the other write methods it declares
        /// no output parameter, so it returns nothing and success shows only as the absence of an
        /// exception.
        /// </summary>
        public static void Update_Emp_Photo(int empid, string imgpath)
        {
            SqlParameter[] _params = Database.GetCacheParameter("Update_Emp_Photo");
            if ((_params == null))
            {
                _params = new SqlParameter[] {
					Database.MakeInParameter("@Empid", SqlDbType.Int, 4), 
					Database.MakeInParameter("@imgpath", SqlDbType.NVarChar, 200)};
                Database.CacheParameters("Update_Emp_Photo", _params);
            }
            _params[0].Value = empid;
            // The path is declared as NVarChar 200, so paths are limited to that length.
            _params[1].Value = imgpath;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Emp_Photo", _params);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in Update_Emp_Photo ", eSql);
            }
        }

        public static DataTable Select_mst_employee_All_Search(string empname, string desc)
        {
            SqlParameter[] _params = Database.GetCacheParameter("Select_mst_employee_All_Search");
            if ((_params == null))
            {
                _params = new SqlParameter[] {
					Database.MakeInParameter("@empname", SqlDbType.NVarChar, 50), 
					Database.MakeInParameter("@deptname", SqlDbType.NVarChar, 50)};
                Database.CacheParameters("Select_mst_employee_All_Search", _params);
            }
            _params[0].Value = empname;
            // desc reaches @deptname by position, not by name.
            _params[1].Value = desc;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_mst_employee_All_Search", _params);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in Select_mst_employee_All_Search ", eSql);
            }
        }

        /// <summary>
        /// Reads Select_mst_employee_List without parameters. The columns are whatever that
        /// procedure returns.
        /// </summary>
        public static DataTable Selectmst_employeeList()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_mst_employee_List", null);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in getting Select_mst_employee_List ", eSql);
            }
        }

        /// <summary>
        /// Fetches one employee by id through Select_mst_employee. The result is a DataTable rather
        /// than a single row, so callers should check its row count before reading the first row.
        /// </summary>
        public static DataTable Selectmst_employee(int EmpId)
        {
            SqlParameter[] _params = Database.GetCacheParameter("Select_mst_employee");
            if ((_params == null))
            {
                _params = new SqlParameter[] { Database.MakeInParameter("@EmpId", SqlDbType.Int, 4) };
                Database.CacheParameters("Select_mst_employee", _params);
            }
            _params[0].Value = EmpId;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_mst_employee", _params);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in Select_mst_employee ", eSql);
            }
        }
        public static int Deletemst_employee(decimal EmpId)
        {
            SqlParameter[] _params = Database.GetCacheParameter("Delete_mst_employee");
            if ((_params == null))
            {
                _params = new SqlParameter[] {
					Database.MakeInParameter("@EmpId", SqlDbType.Decimal, 9), 
					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)};
                Database.CacheParameters("Delete_mst_employee", _params);
            }
            _params[0].Value = EmpId;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Delete_mst_employee", _params);
                // Slot 1 is the output. The returned value is whatever the procedure writes to
                // @STATUS.
                return int.Parse(_params[1].Value.ToString());
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in Delete_mst_employee ", eSql);
            }
        }

        public static int UpdateMst_CorpPolicy(decimal DuplidatePunchMin, decimal MaxEarlyComming, decimal MaxLateGoing, decimal MinPresentForWO, bool AWAasAAA, int OTFormula, int WorkHrCalc, bool Showpay, bool chkpunch, bool SalCalMode)
        {
            SqlParameter[] _params = Database.GetCacheParameter("Update_Mst_CorpPolicy");
            if ((_params == null))
            {
                // Two arguments are bound under names that differ from their C# names: Showpay
                // goes to @ShowPayroll and chkpunch to @absentonsinglePunch. They are matched only
                // by position, so reordering either the array or the assignments would silently
                // swap these settings.
                _params = new SqlParameter[] {
					Database.MakeInParameter("@DuplidatePunchMin", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@MaxEarlyComming", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@MaxLateGoing", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@MinPresentForWO", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@AWAasAAA", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@OTFormula", SqlDbType.Int, 4), 
					Database.MakeInParameter("@WorkHrCalc", SqlDbType.Int, 4), 
					Database.MakeInParameter("@ShowPayroll", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@absentonsinglePunch", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@SalCalMode", SqlDbType.Bit, 1), 
					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)};
                Database.CacheParameters("Update_Mst_CorpPolicy", _params);
            }
            _params[0].Value = DuplidatePunchMin;
            _params[1].Value = MaxEarlyComming;
            _params[2].Value = MaxLateGoing;
            _params[3].Value = MinPresentForWO;
            _params[4].Value = AWAasAAA;
            _params[5].Value = OTFormula;
            _params[6].Value = WorkHrCalc;
            // Index 7 is @ShowPayroll, filled from Showpay.
            _params[7].Value = Showpay;
            // Index 8 is @absentonsinglePunch, filled from chkpunch.
            _params[8].Value = chkpunch;
            _params[9].Value = SalCalMode;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Mst_CorpPolicy", _params);
                // Reads the status from index 10, the last slot, after execution.
                return int.Parse(_params[10].Value.ToString());
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in Update_Mst_CorpPolicy ", eSql);
            }
        }

        /// <summary>
        /// Reads the corporate policy rows from Select_Mst_CorpPolicy_All without parameters. It is
        /// the read counterpart of the update above.
        /// </summary>
        public static DataTable SelectMst_CorpPolicyAll()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_CorpPolicy_All", null);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in getting Select_Mst_CorpPolicy_All ", eSql);
            }
        }

        public static int InsertMst_EmpOfficeTime(string OfficeTimePolicyName, decimal LateHour, decimal EarlyHour, decimal DayMaxworkHour, decimal PresentDuration, decimal HalfDayWorkHour, decimal HalfDayAbsentHour, bool RoundClock, bool TimeLoss, bool HalfDay, bool ShortLeave, bool OverStay, bool OverTime, decimal OTRate, int RequiredPunch, decimal SinglePunchValue, int By_User)
        {
            SqlParameter[] _params = Database.GetCacheParameter("Insert_Mst_EmpOfficeTime");
            if ((_params == null))
            {
                // RequiredPunch is declared SmallInt even though it arrives as an int. The
                // parameter type therefore covers only -32768 to 32767, not the full int range.
                _params = new SqlParameter[] {
					Database.MakeInParameter("@OfficeTimePolicyName", SqlDbType.NVarChar, 40), 
					Database.MakeInParameter("@LateHour", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@EarlyHour", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@DayMaxworkHour", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@PresentDuration", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@HalfDayWorkHour", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@HalfDayAbsentHour", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@RoundClock", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@TimeLoss", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@HalfDay", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@ShortLeave", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@OverStay", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@OverTime", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@OTRate", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@RequiredPunch", SqlDbType.SmallInt, 2), 
					Database.MakeInParameter("@SinglePunchValue", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@By_User", SqlDbType.Int, 4), 
					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)};
                Database.CacheParameters("Insert_Mst_EmpOfficeTime", _params);
            }
            _params[0].Value = OfficeTimePolicyName;
            _params[1].Value = LateHour;
            _params[2].Value = EarlyHour;
            _params[3].Value = DayMaxworkHour;
            _params[4].Value = PresentDuration;
            _params[5].Value = HalfDayWorkHour;
            _params[6].Value = HalfDayAbsentHour;
            _params[7].Value = RoundClock;
            _params[8].Value = TimeLoss;
            _params[9].Value = HalfDay;
            _params[10].Value = ShortLeave;
            _params[11].Value = OverStay;
            _params[12].Value = OverTime;
            _params[13].Value = OTRate;
            // The int argument fills the SmallInt slot at index 14.
            _params[14].Value = RequiredPunch;
            _params[15].Value = SinglePunchValue;
            _params[16].Value = By_User;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_Mst_EmpOfficeTime", _params);
                // Index 17 is @STATUS here, directly after the @By_User input at 16.
                return int.Parse(_params[17].Value.ToString());
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in Insert_Mst_EmpOfficeTime ", eSql);
            }
        }

        public static int UpdateMst_EmpOfficeTime(string OfficeTimePolicyName, decimal LateHour, decimal EarlyHour, decimal DayMaxworkHour, decimal PresentDuration, decimal HalfDayWorkHour, decimal HalfDayAbsentHour, bool RoundClock, bool TimeLoss, bool HalfDay, bool ShortLeave, bool OverStay, bool OverTime, decimal OTRate, int RequiredPunch, decimal SinglePunchValue, int By_User, int OTimePoliceId)
        {
            SqlParameter[] _params = Database.GetCacheParameter("Update_Mst_EmpOfficeTime");
            if ((_params == null))
            {
                _params = new SqlParameter[] {
					Database.MakeInParameter("@OfficeTimePolicyName", SqlDbType.NVarChar, 40), 
					Database.MakeInParameter("@LateHour", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@EarlyHour", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@DayMaxworkHour", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@PresentDuration", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@HalfDayWorkHour", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@HalfDayAbsentHour", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@RoundClock", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@TimeLoss", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@HalfDay", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@ShortLeave", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@OverStay", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@OverTime", SqlDbType.Bit, 1), 
					Database.MakeInParameter("@OTRate", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@RequiredPunch", SqlDbType.SmallInt, 2), 
					Database.MakeInParameter("@SinglePunchValue", SqlDbType.Decimal, 5), 
					Database.MakeInParameter("@By_User", SqlDbType.Int, 4), 
					Database.MakeInParameter("@OTimePoliceId", SqlDbType.Int, 4), 
					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)};
                Database.CacheParameters("Update_Mst_EmpOfficeTime", _params);
            }
            _params[0].Value = OfficeTimePolicyName;
            _params[1].Value = LateHour;
            _params[2].Value = EarlyHour;
            _params[3].Value = DayMaxworkHour;
            _params[4].Value = PresentDuration;
            _params[5].Value = HalfDayWorkHour;
            _params[6].Value = HalfDayAbsentHour;
            _params[7].Value = RoundClock;
            _params[8].Value = TimeLoss;
            _params[9].Value = HalfDay;
            _params[10].Value = ShortLeave;
            _params[11].Value = OverStay;
            _params[12].Value = OverTime;
            _params[13].Value = OTRate;
            _params[14].Value = RequiredPunch;
            _params[15].Value = SinglePunchValue;
            _params[16].Value = By_User;
            // Slot 17 holds the key here, whereas on insert it holds the output. The two arrays
            // are cached under different names, so their indexes do not interfere.
            _params[17].Value = OTimePoliceId;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Mst_EmpOfficeTime", _params);
                // Reads slot 18, one past the insert's status slot because of the added key.
                return int.Parse(_params[18].Value.ToString());
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in Update_Mst_EmpOfficeTime ", eSql);
            }
        }

        /// <summary>
        /// Reads one office-time policy by id through Select_Mst_EmpOfficeTime. It returns a
        /// DataTable, which the caller must check for rows before use.
        /// </summary>
        public static DataTable SelectMst_EmpOfficeTime(int OTimePoliceId)
        {
            SqlParameter[] _params = Database.GetCacheParameter("Select_Mst_EmpOfficeTime");
            if ((_params == null))
            {
                _params = new SqlParameter[] { Database.MakeInParameter("@OTimePoliceId", SqlDbType.Int, 4) };
                Database.CacheParameters("Select_Mst_EmpOfficeTime", _params);
            }
            _params[0].Value = OTimePoliceId;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_EmpOfficeTime", _params);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in Select_Mst_EmpOfficeTime ", eSql);
            }
        }
        public static int DeleteMst_EmpOfficeTime(int OTimePoliceId)
        {
            SqlParameter[] _params = Database.GetCacheParameter("Delete_Mst_EmpOfficeTime");
            if ((_params == null))
            {
                _params = new SqlParameter[] {
					Database.MakeInParameter("@OTimePoliceId", SqlDbType.Int, 4), 
					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)};
                Database.CacheParameters("Delete_Mst_EmpOfficeTime", _params);
            }
            _params[0].Value = OTimePoliceId;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Delete_Mst_EmpOfficeTime", _params);
                // Slot 1 holds the output, read after the procedure has run.
                return int.Parse(_params[1].Value.ToString());
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in Delete_Mst_EmpOfficeTime ", eSql);
            }
        }

        /// <summary>
        /// Reads every office-time policy from Select_Mst_EmpOfficeTime_All without parameters.
        /// </summary>
        public static DataTable SelectMst_EmpOfficeTimeAll()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_EmpOfficeTime_All", null);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in getting Select_Mst_EmpOfficeTime_All ", eSql);
            }
        }

        /// <summary>
        /// Reads Select_Mst_EmpOfficeTime_List, also without parameters, and returns whatever
        /// columns that procedure produces.
        /// </summary>
        public static DataTable SelectMst_EmpOfficeTimeList()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_EmpOfficeTime_List", null);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in getting Select_Mst_EmpOfficeTime_List ", eSql);
            }
        }

        /// <summary>
        /// Begins the print readers. Each calls one *_Print procedure without parameters, returns
        /// its whole result as a DataTable, and wraps a SqlException with that procedure's name.
        /// </summary>
        public static DataTable SelectMst_BankPrint()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Bank_Print", null);
            }
            catch (SqlException eSql)
            {
                // The message names the procedure, so the wrapped error shows which print list
                // failed.
                throw new DatabaseException("Error in getting Select_Mst_Bank_Print ", eSql);
            }
        }

        public static DataTable SelectMst_BranchPrint()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Branch_Print", null);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in getting Select_Mst_Branch_Print ", eSql);
            }
        }

        /// <summary>
        /// Company print list. Like the other print readers, it has nothing to cache because it
        /// sends no parameters.
        /// </summary>
        public static DataTable SelectMst_CompanyPrint()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Company_Print", null);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in getting Select_Mst_Company_Print ", eSql);
            }
        }

        public static DataTable SelectMst_DepartmentPrint()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Department_Print", null);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in getting Select_Mst_Department_Print ", eSql);
            }
        }

        public static DataTable SelectMst_DesignationPrint()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Designation_Print", null);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in getting Select_Mst_Designation_Print ", eSql);
            }
        }

        public static DataTable SelectMst_EmploymentTypePrint()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_EmploymentType_Print", null);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in getting Select_Mst_EmploymentType_Print ", eSql);
            }
        }

        public static DataTable SelectMst_GradePrint()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Grade_Print", null);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in getting Select_Mst_Grade_Print ", eSql);
            }
        }

        /// <summary>
        /// Holiday print list. It uses the same null parameter argument and the same error wrapping
        /// as the other print readers.
        /// </summary>
        public static DataTable SelectMst_HolidayPrint()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Holiday_Print", null);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in getting Select_Mst_Holiday_Print ", eSql);
            }
        }

        public static DataTable SelectMst_LeaveTypePrint()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_LeaveType_Print", null);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in getting Select_Mst_LeaveType_Print ", eSql);
            }
        }

        public static DataTable SelectMst_SectionPrint()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Section_Print", null);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in getting Select_Mst_Section_Print ", eSql);
            }
        }

        /// <summary>
        /// Last of the print readers. Its call goes to the same _WF_APPLICATION connection as every
        /// other method here.
        /// </summary>
        public static DataTable SelectMst_ShiftPrint()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Shift_Print", null);
            }
            catch (SqlException eSql)
            {
                throw new DatabaseException("Error in getting Select_Mst_Shift_Print ", eSql);
            }
        }
    }

}
