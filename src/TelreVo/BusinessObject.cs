/*
 * Wraps SQL Server stored procedures for login and password checks and for the department,
 * designation, bank, branch and company tables, and adds one day-first date converter. Each call
 * that takes parameters asks Database for a parameter array cached under a key. On a miss it
 * builds and caches one, then assigns values by position. Reads run ExecuteDataTable; writes run
 * ExecuteNonQuery and return the @STATUS output as an int. Calls use the Database._WF_APPLICATION
 * connection unless a connection string argument is passed. SqlException is rethrown as
 * DatabaseException naming the procedure; other exceptions pass through unchanged.
 */
using Microsoft.VisualBasic;
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Data;

namespace TelreVo
{
    public partial class BusinessObject
    {
        /// <summary>
        /// Holds no state. The methods below are static, so callers reach them through the type
        /// name without an instance.
        /// </summary>
        public BusinessObject()
        {
        }



        #region "Functions"


        /// <summary>
        /// Reads day, month and year from fixed positions, so the input needs at least ten
        /// characters: a two-digit day, a two-digit month and a four-digit year. Shorter text
        /// throws ArgumentOutOfRangeException and null throws NullReferenceException, both before
        /// any parsing is tried.
        /// </summary>
        public static DateTime formatChardate(string mdate)
        {
            // Needs no initial value because the out argument of TryParse assigns it on every
            // path, success or not.
            DateTime parsedDate;
            // The characters at index 2 and 5 are skipped, so any separator gives the same parts,
            // whether dots, slashes or dashes. Anything after index 9, such as a time part, is
            // ignored.
            var dd = mdate.Substring(0, 2);
            // Day and month are not range-checked here. For instance, day 31 with month 02 builds
            // 02/31/yyyy, which TryParse rejects, so the method returns DateTime.MinValue.
            var mm = mdate.Substring(3, 2);
            // Exactly four characters are taken. A two-digit year followed by other text therefore
            // brings those other characters into the year, and any non-digit there makes the parse
            // fail.
            var yy = mdate.Substring(6, 4);
            // The parts are rebuilt month first, so "DD.MM.YYYY" becomes "MM/DD/YYYY" before
            // parsing. The parse uses the invariant culture, which reads month before day, so the
            // result does not depend on the server culture.
            var monthFirstText = mm + "/" + dd + "/" + yy;
            // The result of TryParse is not checked. Unparsable text leaves parsedDate at
            // default(DateTime), which is DateTime.MinValue, so callers get that value instead of
            // an exception.
            DateTime.TryParse(monthFirstText, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate);
            // A caller that must tell bad input from a real date has to compare the result with
            // DateTime.MinValue, because no exception signals the failure.
            return parsedDate;
        }



        //Function used for Login Validation
        public static System.Data.DataTable SelectMst_ValidateUser(string ClientLoginId, string ClientLoginPassword)
        {
            // The cache key is the procedure name. A null result means nothing is stored under
            // that key yet, so the array is built below.
            SqlParameter[] arParams = Database.GetCacheParameter("Select_Mst_ValidateUser");
            if (arParams == null)
            {
                // The array order fixes the indices used further down: 0 is @LoginId and 1 is
                // @LoginPassword. Both are declared NVarChar(20), so SqlClient sends at most 20
                // characters of each value.
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@LoginId", SqlDbType.NVarChar, 20),
						Database.MakeInParameter("@LoginPassword", SqlDbType.NVarChar, 20)
					};
                // Stored under the same key it was looked up with, so later calls skip
                // construction and go straight to assigning values.
                Database.CacheParameters("Select_Mst_ValidateUser", arParams);
            }
            // Values are set by index, so they must follow the construction order above. Swapping
            // them would send the password as the login id.
            arParams[0].Value = ClientLoginId;
            arParams[1].Value = ClientLoginPassword;
            // Only the database call sits inside try. Failures while building or filling
            // parameters are not turned into DatabaseException.
            try
            {
                // The method does not inspect the returned rows. The caller reads them to decide
                // whether the credentials matched.
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_ValidateUser", arParams));
            }
            catch (SqlException se)
            {
                // Only SqlException is caught. It is passed to DatabaseException along with a
                // message naming the procedure, and any other exception type propagates as it is.
                throw new DatabaseException(("Error in Select_Mst_ValidateUser "), se);
            }
        }


        public static System.Data.DataTable Select_Emp_ValidatePassword(string ClientLoginId, string ClientLoginPassword)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Select_Emp_ValidatePassword");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@Empcode", SqlDbType.NVarChar, 20),
						Database.MakeInParameter("@Password", SqlDbType.NVarChar, 20)
					};
                Database.CacheParameters("Select_Emp_ValidatePassword", arParams);
            }
            arParams[0].Value = ClientLoginId;
            arParams[1].Value = ClientLoginPassword;
            try
            {
                // Runs on the _WF_APPLICATION connection. The mobile variant below differs only in
                // taking its connection string from the caller.
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Emp_ValidatePassword", arParams));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Select_Emp_ValidatePassword "), se);
            }
        }
        /// <summary>
        /// Uses the same procedure, cache key and parameter layout as Select_Emp_ValidatePassword,
        /// so a set cached by either method fits the other. Only the connection string differs: it
        /// comes from constr.
        /// </summary>
        public static System.Data.DataTable Select_Emp_ValidatePasswordMobile(string ClientLoginId, string ClientLoginPassword, string constr)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Select_Emp_ValidatePassword");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@Empcode", SqlDbType.NVarChar, 20),
						Database.MakeInParameter("@Password", SqlDbType.NVarChar, 20)
					};
                Database.CacheParameters("Select_Emp_ValidatePassword", arParams);
            }
            arParams[0].Value = ClientLoginId;
            arParams[1].Value = ClientLoginPassword;
            try
            {
                // constr is handed straight to Database.ExecuteDataTable without any check, so the
                // caller chooses which database answers.
                return (Database.ExecuteDataTable(constr, "Select_Emp_ValidatePassword", arParams));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Select_Emp_ValidatePassword "), se);
            }
        }

        public static int ChangePassword(string Password, int UserId)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("ChangePassword");
            if (arParams == null)
            {
                // Index 2 is an output parameter that the procedure fills, so only indices 0 and 1
                // are assigned below.
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@Password", SqlDbType.NVarChar,50),
						Database.MakeInParameter("@UserId", SqlDbType.Int, 4),
						Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Update_Password", arParams);
            }
            arParams[0].Value = Password;
            arParams[1].Value = UserId;
            try
            {
                // The command must finish before @STATUS is read, because the output value is
                // filled in only after it has run.
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Password", arParams);
                // Converts the output to int through its text form. A null Value throws
                // NullReferenceException, and a DBNull or non-numeric value makes int.Parse throw
                // FormatException. Neither is wrapped, because the handler below takes
                // SqlException only.
                return int.Parse(arParams[2].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Update_Password "), se);
            }
        }

        /// <summary>
        /// Uses the same parameters and procedure as ChangePassword but runs on the connection
        /// string given in constr.
        /// </summary>
        public static int ChangePasswordMobile(string Password, int UserId, string constr)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("ChangePassword");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@Password", SqlDbType.NVarChar,50),
						Database.MakeInParameter("@UserId", SqlDbType.Int, 4),
						Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Update_Password", arParams);
            }
            arParams[0].Value = Password;
            arParams[1].Value = UserId;
            try
            {
                Database.ExecuteNonQuery(constr, "Update_Password", arParams);
                // Read after the command has run, as in ChangePassword, and the same parse rules
                // apply to the @STATUS value.
                return int.Parse(arParams[2].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Update_Password "), se);
            }
        }
        /// <summary>
        /// Unlike ChangePassword, the user id here is a string sent as NVarChar(50), and the
        /// procedure run is Update_EmpPassword.
        /// </summary>
        public static int Update_EmpPassword(string Password, string UserId)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Update_EmpPassword");
            if (arParams == null)
            {
                // The layout is password at index 0, user id at index 1, then the @STATUS output
                // at index 2.
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@Password", SqlDbType.NVarChar,50),
						Database.MakeInParameter("@UserId", SqlDbType.NVarChar,50),
						Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Update_Password", arParams);
            }
            arParams[0].Value = Password;
            arParams[1].Value = UserId;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_EmpPassword", arParams);
                // Uses the same @STATUS conversion as ChangePassword, so the result is the
                // procedure's integer code.
                return int.Parse(arParams[2].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Update_EmpPassword "), se);
            }
        }
        /// <summary>
        /// Checks a password against an Int user id and returns the procedure's rows. The parameter
        /// order here is id first and password second, the reverse of the login procedures above.
        /// </summary>
        public static System.Data.DataTable ValidatePassword(int UserId, string Password)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Select_ValidatePassword");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
                        Database.MakeInParameter("@UserId", SqlDbType.Int, 4),
						Database.MakeInParameter("@Password", SqlDbType.NVarChar,50)
					};
                Database.CacheParameters("Select_ValidatePassword", arParams);
            }
            // Index 0 takes UserId and index 1 takes Password, matching that reversed layout.
            arParams[0].Value = UserId;
            arParams[1].Value = Password;   
            try
            {
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_ValidatePassword", arParams));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Select_ValidatePassword "), se);
            }
        }

        /// <summary>
        /// Shares its layout and cache key with ValidatePassword; Str supplies the connection
        /// string.
        /// </summary>
        public static System.Data.DataTable ValidatePasswordMobile(int UserId, string Password, string Str)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Select_ValidatePassword");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
                        Database.MakeInParameter("@UserId", SqlDbType.Int, 4),
						Database.MakeInParameter("@Password", SqlDbType.NVarChar,50)
					};
                Database.CacheParameters("Select_ValidatePassword", arParams);
            }
            arParams[0].Value = UserId;
            arParams[1].Value = Password;
            try
            {
                return (Database.ExecuteDataTable(Str, "Select_ValidatePassword", arParams));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Select_ValidatePassword "), se);
            }
        }


        //Functions For Mst_Department

        public static int DeleteMst_Department(int DeptId)
        {
            // Deletes a department by id and returns the @STATUS output, whose values are defined
            // by Delete_Mst_Department.
            SqlParameter[] arParams = Database.GetCacheParameter("Delete_Mst_Department");
            if (arParams == null)
            {
                // Two entries: the id at index 0 and the @STATUS output at index 1, which is read
                // after the call.
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@DeptId", SqlDbType.Int, 4),
						Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Delete_Mst_Department", arParams);
            }
            arParams[0].Value = DeptId;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Delete_Mst_Department", arParams);
                // Read only after ExecuteNonQuery returns. A missing or non-numeric status raises
                // an exception that is not wrapped as DatabaseException.
                return int.Parse(arParams[1].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Delete_Mst_Department "), se);
            }
        }

        public static int InsertMst_Department(string Dept_Name, string Dept_Description,int By_User)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Insert_Mst_Department");
            if (arParams == null)
            {
                // Name is NVarChar(100) and description NVarChar(150), and longer values are cut
                // to these sizes when sent. @STATUS sits last, at index 3.
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@Dept_Name", SqlDbType.NVarChar, 100),
						Database.MakeInParameter("@Dept_Description", SqlDbType.NVarChar, 150),
                        Database.MakeInParameter("@By_User", SqlDbType.Int, 4),
						Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Insert_Mst_Department", arParams);
            }
            arParams[0].Value = Dept_Name;
            arParams[1].Value = Dept_Description;
            arParams[2].Value = By_User;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_Mst_Department", arParams);
                // Index 3 is the output added last in the array above. Adding an input before it
                // would shift this index.
                return int.Parse(arParams[3].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Insert_Mst_Department "), se);
            }
        }

        /// <summary>
        /// Returns whatever rows Select_Mst_Department yields for one id. The method does not check
        /// whether any row came back.
        /// </summary>
        public static DataTable SelectMst_Department(int DeptId)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Select_Mst_Department");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@DeptId", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Select_Mst_Department", arParams);
            }
            arParams[0].Value = DeptId;
            try
            {
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Department", arParams));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Select_Mst_Department "), se);
            }
        }

        /// <summary>
        /// Takes no parameters, so null is passed in place of an array and nothing is cached.
        /// </summary>
        public static DataTable SelectMst_DepartmentAll()
        {
            try
            {
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Department_All", null));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in getting Select_Mst_Department_All "), se);
            }
        }

        /// <summary>
        /// Same shape as SelectMst_DepartmentAll but runs Select_Mst_Department_List. How the two
        /// result sets differ is decided by the procedures.
        /// </summary>
        public static DataTable SelectMst_DepartmentList()
        {
            try
            {
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Department_List", null));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in getting Select_Mst_Department_List "), se);
            }
        }

        public static int UpdateMst_Department(string Dept_Name, string Dept_Description,int By_User, int DeptId)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Update_Mst_Department");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@Dept_Name", SqlDbType.NVarChar, 100),
						Database.MakeInParameter("@Dept_Description", SqlDbType.NVarChar, 150),
                        Database.MakeInParameter("@By_User", SqlDbType.Int, 4),
						Database.MakeInParameter("@DeptId", SqlDbType.Int, 4),
						Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Update_Mst_Department", arParams);
            }
            arParams[0].Value = Dept_Name;
            arParams[1].Value = Dept_Description;
            arParams[2].Value = By_User;
            arParams[3].Value = DeptId;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Mst_Department", arParams);
                // Index 4 is the @STATUS output, and the update result is that integer code.
                return int.Parse(arParams[4].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Update_Mst_Department "), se);
            }
        }
        //Functions For Mst_Designation

        public static int DeleteMst_Designation(int DesigId)
        {
            // Mirrors DeleteMst_Department for designations: the id at index 0 and the @STATUS
            // output at index 1.
            SqlParameter[] arParams = Database.GetCacheParameter("Delete_Mst_Designation");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@DesigId", SqlDbType.Int, 4),
						Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Delete_Mst_Designation", arParams);
            }
            arParams[0].Value = DesigId;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Delete_Mst_Designation", arParams);
                return int.Parse(arParams[1].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Delete_Mst_Designation "), se);
            }
        }

        /// <summary>
        /// Looks up rows by designation id, built the same way as SelectMst_Department.
        /// </summary>
        public static DataTable SelectMst_Designation(int DesigId)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Select_Mst_Designation");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@DesigId", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Select_Mst_Designation", arParams);
            }
            arParams[0].Value = DesigId;
            try
            {
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Designation", arParams));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Select_Mst_Designation "), se);
            }
        }

        /// <summary>
        /// Has no parameters, so null replaces the parameter array.
        /// </summary>
        public static DataTable SelectMst_DesignationAll()
        {
            try
            {
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Designation_All", null));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in getting Select_Mst_Designation_All "), se);
            }
        }

        /// <summary>
        /// Runs the list procedure with no parameters. Any SqlException is wrapped with its
        /// procedure name.
        /// </summary>
        public static DataTable SelectMst_DesignationList()
        {
            try
            {
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Designation_List", null));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in getting Select_Mst_Designation_List "), se);
            }
        }

        /// <summary>
        /// The name is NVarChar(50) here, while InsertMst_Designation declares it NVarChar(100), so
        /// an update sends at most 50 characters of the name.
        /// </summary>
        public static int UpdateMst_Designation(string Desig_Name, string Desig_Description,int By_User, int DesigId)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Update_Mst_Designation");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@Desig_Name", SqlDbType.NVarChar, 50),
						Database.MakeInParameter("@Desig_Description", SqlDbType.NVarChar, 100),
                        Database.MakeInParameter("@By_User", SqlDbType.Int, 4),
						Database.MakeInParameter("@DesigId", SqlDbType.Int, 4),
						Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Update_Mst_Designation", arParams);
            }
            arParams[0].Value = Desig_Name;
            arParams[1].Value = Desig_Description;
            arParams[2].Value = By_User;
            arParams[3].Value = DesigId;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Mst_Designation", arParams);
                // Index 4 holds @STATUS, after the four inputs.
                return int.Parse(arParams[4].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Update_Mst_Designation "), se);
            }
        }

        public static int InsertMst_Designation(string Desig_Name, string Desig_Description,int By_User)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Insert_Mst_Designation");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@Desig_Name", SqlDbType.NVarChar, 100),
						Database.MakeInParameter("@Desig_Description", SqlDbType.NVarChar, 100),
                        Database.MakeInParameter("@By_User", SqlDbType.Int, 4),
						Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Insert_Mst_Designation", arParams);
            }
            arParams[0].Value = Desig_Name;
            arParams[1].Value = Desig_Description;
            arParams[2].Value = By_User;

            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_Mst_Designation", arParams);
                return int.Parse(arParams[3].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Insert_Mst_Designation "), se);
            }
        }
        //Functions For Mst_Bank

        public static int DeleteMst_Bank(int BankID)
        {
            // Deletes a bank by id, using the same two-entry layout as the other delete methods.
            SqlParameter[] arParams = Database.GetCacheParameter("Delete_Mst_Bank");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@BankID", SqlDbType.Int, 4),
						Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Delete_Mst_Bank", arParams);
            }
            arParams[0].Value = BankID;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Delete_Mst_Bank", arParams);
                // Index 1 is the @STATUS output, converted with the same int.Parse rules as the
                // other status reads.
                return int.Parse(arParams[1].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Delete_Mst_Bank "), se);
            }
        }

        /// <summary>
        /// Fetches the rows for one bank id.
        /// </summary>
        public static DataTable SelectMst_Bank(int BankID)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Select_Mst_Bank");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@BankID", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Select_Mst_Bank", arParams);
            }
            arParams[0].Value = BankID;
            try
            {
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Bank", arParams));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Select_Mst_Bank "), se);
            }
        }

        /// <summary>
        /// Has no parameters, so null is passed and no cache lookup happens.
        /// </summary>
        public static DataTable SelectMst_BankAll()
        {
            try
            {
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Bank_All", null));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in getting Select_Mst_Bank_All "), se);
            }
        }

        /// <summary>
        /// Runs the bank list procedure on the default connection with no parameters.
        /// </summary>
        public static DataTable SelectMst_BankList()
        {
            try
            {
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Bank_List", null));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in getting Select_Mst_Bank_List "), se);
            }
        }

        public static int UpdateMst_Bank(string Bank_Name, string Bank_Description,int By_User, int BankID)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Update_Mst_Bank");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@Bank_Name", SqlDbType.NVarChar, 50),
						Database.MakeInParameter("@Bank_Description", SqlDbType.NVarChar, 100),
                        Database.MakeInParameter("@By_User", SqlDbType.Int, 4),
						Database.MakeInParameter("@BankID", SqlDbType.Int, 4),
						Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Update_Mst_Bank", arParams);
            }
            arParams[0].Value = Bank_Name;
            arParams[1].Value = Bank_Description;
            arParams[2].Value = By_User;
            arParams[3].Value = BankID;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Mst_Bank", arParams);
                return int.Parse(arParams[4].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Update_Mst_Bank "), se);
            }
        }

        public static int InsertMst_Bank(string Bank_Name, string Bank_Description,int By_User)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Insert_Mst_Bank");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@Bank_Name", SqlDbType.NVarChar, 50),
						Database.MakeInParameter("@Bank_Description", SqlDbType.NVarChar, 100),
                        Database.MakeInParameter("@By_User", SqlDbType.Int, 4),
						Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Insert_Mst_Bank", arParams);
            }
            arParams[0].Value = Bank_Name;
            arParams[1].Value = Bank_Description;
            arParams[2].Value = By_User;

            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_Mst_Bank", arParams);
                return int.Parse(arParams[3].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Insert_Mst_Bank "), se);
            }
        }
        //Functions For Mst_Branch

        public static int DeleteMst_Branch(int BranchId)
        {
            // Deletes a branch by id and returns the @STATUS integer set by the procedure.
            SqlParameter[] arParams = Database.GetCacheParameter("Delete_Mst_Branch");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@BranchId", SqlDbType.Int, 4),
						Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Delete_Mst_Branch", arParams);
            }
            arParams[0].Value = BranchId;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Delete_Mst_Branch", arParams);
                return int.Parse(arParams[1].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Delete_Mst_Branch "), se);
            }
        }

        /// <summary>
        /// Fetches the rows for one branch id.
        /// </summary>
        public static DataTable SelectMst_Branch(int BranchId)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Select_Mst_Branch");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@BranchId", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Select_Mst_Branch", arParams);
            }
            arParams[0].Value = BranchId;
            try
            {
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Branch", arParams));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Select_Mst_Branch "), se);
            }
        }

        /// <summary>
        /// Has no parameters, so null is passed.
        /// </summary>
        public static DataTable SelectMst_BranchAll()
        {
            try
            {
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Branch_All", null));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in getting Select_Mst_Branch_All "), se);
            }
        }

        /// <summary>
        /// Runs the branch list procedure with no parameters.
        /// </summary>
        public static DataTable SelectMst_BranchList()
        {
            try
            {
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Branch_List", null));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in getting Select_Mst_Branch_List "), se);
            }
        }

        public static int UpdateMst_Branch(string Branch_Name, string Address, string PhoneNo, string EmailId,int By_User, int BranchId, int cid)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Update_Mst_Branch");
            if (arParams == null)
            {
                // PhoneNo is NVarChar(100) and EmailId NVarChar(50), and values beyond these
                // lengths are cut when sent.
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@Branch_Name", SqlDbType.NVarChar, 100),
						Database.MakeInParameter("@Address", SqlDbType.NVarChar, 200),
						Database.MakeInParameter("@PhoneNo", SqlDbType.NVarChar, 100),
						Database.MakeInParameter("@EmailId", SqlDbType.NVarChar, 50),
                        Database.MakeInParameter("@By_User", SqlDbType.Int, 4),
                        Database.MakeInParameter("@BranchId", SqlDbType.Int, 4),
                        Database.MakeInParameter("@CompanyId", SqlDbType.Int, 4),
						Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Update_Mst_Branch", arParams);
            }
            arParams[0].Value = Branch_Name;
            arParams[1].Value = Address;
            arParams[2].Value = PhoneNo;
            arParams[3].Value = EmailId;
            arParams[4].Value = By_User;
            arParams[5].Value = BranchId;
            arParams[6].Value = cid;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Mst_Branch", arParams);
                // Index 7 is the output. Adding an input parameter to the array above would shift
                // it.
                return int.Parse(arParams[7].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Update_Mst_Branch "), se);
            }
        }

        public static int InsertMst_Branch(string Branch_Name, string Address, string PhoneNo, string EmailId,int By_User, int cid)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Insert_Mst_Branch");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@Branch_Name", SqlDbType.NVarChar, 100),
						Database.MakeInParameter("@Address", SqlDbType.NVarChar, 200),
						Database.MakeInParameter("@PhoneNo", SqlDbType.NVarChar, 100),
						Database.MakeInParameter("@EmailId", SqlDbType.NVarChar, 50),
                        Database.MakeInParameter("@By_User", SqlDbType.Int, 4),
                        Database.MakeInParameter("@CompanyId", SqlDbType.Int, 4),
						Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Insert_Mst_Branch", arParams);
            }
            arParams[0].Value = Branch_Name;
            arParams[1].Value = Address;
            arParams[2].Value = PhoneNo;
            arParams[3].Value = EmailId;
            arParams[4].Value = By_User;
            arParams[5].Value = cid;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_Mst_Branch", arParams);
                // Index 6 is the @STATUS output, read once the insert has run.
                return int.Parse(arParams[6].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Insert_Mst_Branch "), se);
            }
        }
        /// <summary>
        /// Shares its procedure, cache key and layout with InsertMst_Branch; constr picks the
        /// database instead of _WF_APPLICATION.
        /// </summary>
        public static int InsertMst_Branchandroid(string Branch_Name, string Address, string PhoneNo, string EmailId, int By_User, int cid, string constr)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Insert_Mst_Branch");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@Branch_Name", SqlDbType.NVarChar, 100),
						Database.MakeInParameter("@Address", SqlDbType.NVarChar, 200),
						Database.MakeInParameter("@PhoneNo", SqlDbType.NVarChar, 100),
						Database.MakeInParameter("@EmailId", SqlDbType.NVarChar, 50),
                        Database.MakeInParameter("@By_User", SqlDbType.Int, 4),
                        Database.MakeInParameter("@CompanyId", SqlDbType.Int, 4),
						Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Insert_Mst_Branch", arParams);
            }
            arParams[0].Value = Branch_Name;
            arParams[1].Value = Address;
            arParams[2].Value = PhoneNo;
            arParams[3].Value = EmailId;
            arParams[4].Value = By_User;
            arParams[5].Value = cid;
            try
            {
                // Runs on the caller's connection string; the status is then read from index 6 as
                // in InsertMst_Branch.
                Database.ExecuteNonQuery(constr, "Insert_Mst_Branch", arParams);
                return int.Parse(arParams[6].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Insert_Mst_Branch "), se);
            }
        }
        //Functions For Mst_Company

        public static int DeleteMst_Company(int CompanyId)
        {
            // Deletes a company by id: the id is at index 0 and the @STATUS output at index 1.
            SqlParameter[] arParams = Database.GetCacheParameter("Delete_Mst_Company");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
                {
                    Database.MakeInParameter("@CompanyId", SqlDbType.Int, 4),
                    Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
                };
                Database.CacheParameters("Delete_Mst_Company", arParams);
            }
            arParams[0].Value = CompanyId;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Delete_Mst_Company", arParams);
                // Read only after ExecuteNonQuery returns. A non-numeric or missing value throws
                // outside the SqlException handler.
                return int.Parse(arParams[1].Value.ToString());
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Delete_Mst_Company "), se);
            }
        }

        /// <summary>
        /// Fetches the rows for one company id from Select_Mst_Company.
        /// </summary>
        public static DataTable SelectMst_Company(int CompanyId)
        {
            SqlParameter[] arParams = Database.GetCacheParameter("Select_Mst_Company");
            if (arParams == null)
            {
                arParams = new SqlParameter[]
					{
						Database.MakeInParameter("@CompanyId", SqlDbType.Int, 4)
					};
                Database.CacheParameters("Select_Mst_Company", arParams);
            }
            arParams[0].Value = CompanyId;
            try
            {
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Company", arParams));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in Select_Mst_Company "), se);
            }
        }

        /// <summary>
        /// Has no parameters, so null is passed and nothing is cached.
        /// </summary>
        public static DataTable SelectMst_CompanyAll()
        {
            try
            {
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Company_All", null));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in getting Select_Mst_Company_All "), se);
            }
        }

        /// <summary>
        /// Runs the company list procedure with no parameters on the default connection.
        /// </summary>
        public static DataTable SelectMst_CompanyList()
        {
            try
            {
                return (Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Company_List", null));
            }
            catch (SqlException se)
            {
                throw new DatabaseException(("Error in getting Select_Mst_Company_List "), se);
            }
        }

        #endregion



    }
}
