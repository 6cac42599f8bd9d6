/*
 * Runs stored procedures for employment types, grades, holidays, leave applications and leave
 * types, one static method per procedure, as part of the BusinessObject class. Most methods that
 * send values first ask Database for a parameter array cached under the procedure name, and build
 * and cache it on the first call. They then fill the input values by position, execute, and return
 * either a DataTable or the integer left in the @STATUS output parameter. Only SqlException is
 * caught, and it is rethrown as DatabaseException with the procedure name in the message. Two
 * pairs of methods share a cache key, so the arrays they build must stay identical in order and
 * shape.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace TelreVo
{
	public partial class BusinessObject
	{

		/*------------------------------------------------------
	-- Description	: Inserts Record into Table 
	--				  Mst_EmploymentType
	*/

		public static int InsertMst_EmploymentType
			(
				String EmploymentTypeName,
				String EmploymentTypeDesc,
				int By_User)
		{

			// The cache is keyed by the procedure name string, so this key must match the one
			// passed to CacheParameters below, or the array is rebuilt on every call.
			SqlParameter[] sqlParams = Database.GetCacheParameter("Insert_Mst_EmploymentType");

			// A null result means no array has been stored under this name yet, which is the case
			// on the first call for this procedure.
			if (sqlParams == null)
			{
				// The order of entries here fixes the indices used below: the three inputs take 0
				// to 2 and the @STATUS output is last, at 3. Adding a parameter means shifting
				// every index that follows it, including the one read for the status.
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@EmploymentTypeName"  ,SqlDbType.NVarChar  	,50),
					Database.MakeInParameter("@EmploymentTypeDesc"  ,SqlDbType.NVarChar  	,100),
					Database.MakeInParameter("@By_User",SqlDbType.Int    ,4),
					Database.MakeOutParameter("@STATUS",SqlDbType.Int    ,4)
				};

				// Stored so that later calls skip the build. Every later call writes fresh values
				// into the array it gets back, so no value from an earlier call is meant to carry
				// over.
				Database.CacheParameters("Insert_Mst_EmploymentType", sqlParams);
			}

			// Values are matched to parameters by position, not by name. Here index 0 is
			// @EmploymentTypeName and index 1 is @EmploymentTypeDesc.
			sqlParams[0].Value = EmploymentTypeName;
			sqlParams[1].Value = EmploymentTypeDesc;
			sqlParams[2].Value = By_User;

			try
			{
				// Runs against the connection held in Database._WF_APPLICATION. Nothing is read
				// back from the procedure except the output parameter.
				Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_Mst_EmploymentType", sqlParams);
				// The output value is read only after execution, then turned into text and parsed.
				// If the procedure sets @STATUS to 1, ToString gives "1" and int.Parse returns 1.
				// A FormatException from int.Parse is not a SqlException, so it is not caught here
				// and passes to the caller unwrapped.
				return int.Parse(sqlParams[3].Value.ToString());
			}

			catch (SqlException sqlc)
			{
				// The SqlException is kept as the inner exception, so callers can still reach the
				// server's error details through DatabaseException.
				throw new DatabaseException("Error in Insert_Mst_EmploymentType ", sqlc);
			}
		}

		/*------------------------------------------------------
	-- Description	: Updates the record in Table
	--				  Mst_EmploymentType
	--				  that maches the given Criteria
	*/

		public static int UpdateMst_EmploymentType
			(
				String EmploymentTypeName,
				String EmploymentTypeDesc,
				int By_User,
				int EmploymentTypeId)
		{

			// Builds the same layout as the insert, with the row id added after @By_User. That
			// puts @STATUS at index 4 instead of 3.
			SqlParameter[] sqlParams = Database.GetCacheParameter("Update_Mst_EmploymentType");

			if (sqlParams == null)
			{
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@EmploymentTypeName"  ,SqlDbType.NVarChar  	,50),
					Database.MakeInParameter("@EmploymentTypeDesc"  ,SqlDbType.NVarChar  	,100),
					Database.MakeInParameter("@By_User",SqlDbType.Int    ,4),
					Database.MakeInParameter("@EmploymentTypeId",SqlDbType.Int    ,4),
					Database.MakeOutParameter("@STATUS",SqlDbType.Int    ,4)
				};

				Database.CacheParameters("Update_Mst_EmploymentType", sqlParams);
			}

			sqlParams[0].Value = EmploymentTypeName;
			sqlParams[1].Value = EmploymentTypeDesc;
			sqlParams[2].Value = By_User;
			// The id that picks the row sits at index 3, just before the output parameter. Its
			// position must match the array built above.
			sqlParams[3].Value = EmploymentTypeId;

			try
			{
				Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Mst_EmploymentType", sqlParams);
				// Returns the procedure's @STATUS value, parsed the same way as in the insert.
				return int.Parse(sqlParams[4].Value.ToString());
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in Update_Mst_EmploymentType ", sqlc);
			}
		}

		/*------------------------------------------------------
	-- Description	: Selects all records from Table 
	--				  Mst_EmploymentType
	*/

		public static DataTable SelectMst_EmploymentTypeAll()
		{

			// No parameter array is built or cached here; null is passed in its place.
			try
			{
				return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_EmploymentType_All", null);
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in getting Select_Mst_EmploymentType_All ", sqlc);
			}
		}

		/// <summary>
		/// Differs from SelectMst_EmploymentTypeAll only in the procedure name it runs. Any
		/// difference in the rows returned comes from that procedure.
		/// </summary>
		public static DataTable SelectMst_EmploymentTypeList()
		{

			try
			{
				return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_EmploymentType_List", null);
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in getting Select_Mst_EmploymentType_List ", sqlc);
			}
		}
		/*------------------------------------------------------
	-- Description	: Selects records from Table 
	--				  Mst_EmploymentType
	--				  that matches the given criteria
	*/

		public static DataTable SelectMst_EmploymentType(int EmploymentTypeId)
		{

			// The single-input layout is cached under its own key, separate from the update and
			// delete arrays, which also carry an id.
			SqlParameter[] sqlParams = Database.GetCacheParameter("Select_Mst_EmploymentType");

			if (sqlParams == null)
			{
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@EmploymentTypeId",SqlDbType.Int    ,4)
				};

				Database.CacheParameters("Select_Mst_EmploymentType", sqlParams);
			}

			sqlParams[0].Value = EmploymentTypeId;

			try
			{
				// Returns the DataTable as given by ExecuteDataTable, with no check on its row
				// count. A missing id is left for the caller to detect.
				return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_EmploymentType", sqlParams);
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in Select_Mst_EmploymentType ", sqlc);
			}
		}

		/*------------------------------------------------------
	-- Description	: Deletes the record in Table
	--				  Mst_EmploymentType
	--				  that maches the given Criteria
	*/

		public static int DeleteMst_EmploymentType(int EmploymentTypeId)
		{

			// The delete array has just two entries: the id at 0 and @STATUS at 1.
			SqlParameter[] sqlParams = Database.GetCacheParameter("Delete_Mst_EmploymentType");

			if (sqlParams == null)
			{
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@EmploymentTypeId",SqlDbType.Int    ,4),
					Database.MakeOutParameter("@STATUS",SqlDbType.Int    ,4)
				};

				Database.CacheParameters("Delete_Mst_EmploymentType", sqlParams);
			}

			sqlParams[0].Value = EmploymentTypeId;

			try
			{
				Database.ExecuteNonQuery(Database._WF_APPLICATION, "Delete_Mst_EmploymentType", sqlParams);
				// The status is read from index 1, the last entry of this two-entry array.
				return int.Parse(sqlParams[1].Value.ToString());
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in Delete_Mst_EmploymentType ", sqlc);
			}
		}

		/// <summary>
		/// Follows the same cache, fill, execute and parse steps as InsertMst_EmploymentType, but
		/// with grade fields and the Insert_Mst_Grade procedure.
		/// </summary>
		public static int InsertMst_Grade
			(
				String Grade_Nme,
				String Grade_Description,
				int By_User)
		{

			SqlParameter[] sqlParams = Database.GetCacheParameter("Insert_Mst_Grade");

			if (sqlParams == null)
			{
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@Grade_Nme"  ,SqlDbType.NVarChar  	,50),
					Database.MakeInParameter("@Grade_Description"  ,SqlDbType.NVarChar  	,100),
					Database.MakeInParameter("@By_User",SqlDbType.Int    ,4),
					Database.MakeOutParameter("@STATUS",SqlDbType.Int    ,4)
				};

				Database.CacheParameters("Insert_Mst_Grade", sqlParams);
			}

			// Index 0 is @Grade_Nme and index 1 is @Grade_Description, matching the order the
			// array was built in.
			sqlParams[0].Value = Grade_Nme;
			sqlParams[1].Value = Grade_Description;
			sqlParams[2].Value = By_User;

			try
			{
				Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_Mst_Grade", sqlParams);
				// The @STATUS output is at index 3, after the three inputs.
				return int.Parse(sqlParams[3].Value.ToString());
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in Insert_Mst_Grade ", sqlc);
			}
		}

		public static int UpdateMst_Grade
			(
				String Grade_Nme,
				String Grade_Description,
				int By_User,
				int GradeId)
		{

			SqlParameter[] sqlParams = Database.GetCacheParameter("Update_Mst_Grade");

			if (sqlParams == null)
			{
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@Grade_Nme"  ,SqlDbType.NVarChar  	,50),
					Database.MakeInParameter("@Grade_Description"  ,SqlDbType.NVarChar  	,100),
					Database.MakeInParameter("@By_User",SqlDbType.Int    ,4),
					Database.MakeInParameter("@GradeId",SqlDbType.Int    ,4),
					Database.MakeOutParameter("@STATUS",SqlDbType.Int    ,4)
				};

				Database.CacheParameters("Update_Mst_Grade", sqlParams);
			}

			sqlParams[0].Value = Grade_Nme;
			sqlParams[1].Value = Grade_Description;
			sqlParams[2].Value = By_User;
			// Index 3 carries the grade id that picks the row to update.
			sqlParams[3].Value = GradeId;

			try
			{
				Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Mst_Grade", sqlParams);
				// Parses the @STATUS output from index 4.
				return int.Parse(sqlParams[4].Value.ToString());
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in Update_Mst_Grade ", sqlc);
			}
		}

		/// <summary>
		/// Runs the procedure with no parameters and returns every row it yields, unchanged.
		/// </summary>
		public static DataTable SelectMst_GradeAll()
		{

			try
			{
				return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Grade_All", null);
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in getting Select_Mst_Grade_All ", sqlc);
			}
		}

		/// <summary>
		/// Like SelectMst_GradeAll, but calls the Select_Mst_Grade_List procedure.
		/// </summary>
		public static DataTable SelectMst_GradeList()
		{

			try
			{
				return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Grade_List", null);
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in getting Select_Mst_Grade_List ", sqlc);
			}
		}

		/// <summary>
		/// Caches a one-entry array that holds only the grade id.
		/// </summary>
		public static DataTable SelectMst_Grade(int GradeId)
		{

			SqlParameter[] sqlParams = Database.GetCacheParameter("Select_Mst_Grade");

			if (sqlParams == null)
			{
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@GradeId",SqlDbType.Int    ,4)
				};

				Database.CacheParameters("Select_Mst_Grade", sqlParams);
			}

			sqlParams[0].Value = GradeId;

			try
			{
				return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Grade", sqlParams);
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in Select_Mst_Grade ", sqlc);
			}
		}

		public static int DeleteMst_Grade(int GradeId)
		{

			SqlParameter[] sqlParams = Database.GetCacheParameter("Delete_Mst_Grade");

			if (sqlParams == null)
			{
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@GradeId",SqlDbType.Int    ,4),
					Database.MakeOutParameter("@STATUS",SqlDbType.Int    ,4)
				};

				Database.CacheParameters("Delete_Mst_Grade", sqlParams);
			}

			sqlParams[0].Value = GradeId;

			try
			{
				Database.ExecuteNonQuery(Database._WF_APPLICATION, "Delete_Mst_Grade", sqlParams);
				return int.Parse(sqlParams[1].Value.ToString());
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in Delete_Mst_Grade ", sqlc);
			}
		}

		/// <summary>
		/// HolidayDate and AdjustmentDate come in as strings and are given to parameters declared
		/// SmallDateTime. Each string must therefore convert to that type when the command runs, or
		/// the call fails.
		/// </summary>
		public static int InsertMst_Holiday
			(
				String HolidayName,
				String HolidayDate,
				int CompId,
				String Description,
				Boolean IsAdjustment,
				 String AdjustmentDate,
				int By_User)
		{

			SqlParameter[] sqlParams = Database.GetCacheParameter("Insert_Mst_Holiday");

			if (sqlParams == null)
			{
				// Eight entries: seven inputs followed by @STATUS at index 7. The entry order
				// matches the method's argument order one to one.
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@HolidayName"  ,SqlDbType.NVarChar  	,50),
					Database.MakeInParameter("@HolidayDate"  ,SqlDbType.SmallDateTime   ,4),
					Database.MakeInParameter("@CompId"  ,SqlDbType.Int  	,4),
					Database.MakeInParameter("@Description"  ,SqlDbType.NVarChar  	,100),
					Database.MakeInParameter("@IsAdjustment"  ,SqlDbType.Bit  	,1),
					Database.MakeInParameter("@AdjustmentDate"  ,SqlDbType.SmallDateTime 	,4),
					Database.MakeInParameter("@By_User",SqlDbType.Int    ,4),
					Database.MakeOutParameter("@STATUS",SqlDbType.Int    ,4)
				};

				Database.CacheParameters("Insert_Mst_Holiday", sqlParams);
			}

			sqlParams[0].Value = HolidayName;
			// The date text is stored in the parameter as is, with no parsing in this method.
			sqlParams[1].Value = HolidayDate;
			sqlParams[2].Value = CompId;
			sqlParams[3].Value = Description;
			// The Boolean goes to a Bit parameter: true is sent as 1 and false as 0.
			sqlParams[4].Value = IsAdjustment;
			// AdjustmentDate is set on every call, whatever IsAdjustment is. The method applies no
			// rule that links the two values.
			sqlParams[5].Value = AdjustmentDate;
			sqlParams[6].Value = By_User;

			try
			{
				Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_Mst_Holiday", sqlParams);
				// @STATUS is the eighth entry, so it is read from index 7.
				return int.Parse(sqlParams[7].Value.ToString());
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in Insert_Mst_Holiday ", sqlc);
			}
		}

		public static int UpdateMst_Holiday
			(
				String HolidayName,
				String HolidayDate,
				int CompId,
				String Description,
				Boolean IsAdjustment,
				 String AdjustmentDate,
				int By_User,
				int HolidayId)
		{

			SqlParameter[] sqlParams = Database.GetCacheParameter("Update_Mst_Holiday");

			if (sqlParams == null)
			{
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@HolidayName"  ,SqlDbType.NVarChar  	,50),
					Database.MakeInParameter("@HolidayDate"  ,SqlDbType.SmallDateTime   ,4),
					Database.MakeInParameter("@CompId"  ,SqlDbType.Int  	,4),
					Database.MakeInParameter("@Description"  ,SqlDbType.NVarChar  	,100),
					Database.MakeInParameter("@IsAdjustment"  ,SqlDbType.Bit  	,1),
					Database.MakeInParameter("@AdjustmentDate"  ,SqlDbType.SmallDateTime 	,4),
					Database.MakeInParameter("@By_User",SqlDbType.Int    ,4),
					Database.MakeInParameter("@HolidayId",SqlDbType.Int    ,4),
					Database.MakeOutParameter("@STATUS",SqlDbType.Int    ,4)
				};

				Database.CacheParameters("Update_Mst_Holiday", sqlParams);
			}

			sqlParams[0].Value = HolidayName;
			sqlParams[1].Value = HolidayDate;
			sqlParams[2].Value = CompId;
			sqlParams[3].Value = Description;
			sqlParams[4].Value = IsAdjustment;
			sqlParams[5].Value = AdjustmentDate;
			sqlParams[6].Value = By_User;
			// The holiday id at index 7 picks the row to update.
			sqlParams[7].Value = HolidayId;

			try
			{
				Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Mst_Holiday", sqlParams);
				// Reads and parses @STATUS from index 8.
				return int.Parse(sqlParams[8].Value.ToString());
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in Update_Mst_Holiday ", sqlc);
			}
		}

		/// <summary>
		/// Has no by-list variant; only the full set of rows and the single-id lookup are offered
		/// for holidays.
		/// </summary>
		public static DataTable SelectMst_HolidayAll()
		{

			try
			{
				return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Holiday_All", null);
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in getting Select_Mst_Holiday_All ", sqlc);
			}
		}

		/// <summary>
		/// Caches a one-entry array with the holiday id, and returns the DataTable the procedure
		/// yields.
		/// </summary>
		public static DataTable SelectMst_Holiday(int HolidayId)
		{

			SqlParameter[] sqlParams = Database.GetCacheParameter("Select_Mst_Holiday");

			if (sqlParams == null)
			{
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@HolidayId",SqlDbType.Int    ,4)
				};

				Database.CacheParameters("Select_Mst_Holiday", sqlParams);
			}

			sqlParams[0].Value = HolidayId;

			try
			{
				return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Holiday", sqlParams);
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in Select_Mst_Holiday ", sqlc);
			}
		}

		public static int DeleteMst_Holiday(int HolidayId)
		{

			SqlParameter[] sqlParams = Database.GetCacheParameter("Delete_Mst_Holiday");

			if (sqlParams == null)
			{
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@HolidayId",SqlDbType.Int    ,4),
					Database.MakeOutParameter("@STATUS",SqlDbType.Int    ,4)
				};

				Database.CacheParameters("Delete_Mst_Holiday", sqlParams);
			}

			sqlParams[0].Value = HolidayId;

			try
			{
				Database.ExecuteNonQuery(Database._WF_APPLICATION, "Delete_Mst_Holiday", sqlParams);
				return int.Parse(sqlParams[1].Value.ToString());
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in Delete_Mst_Holiday ", sqlc);
			}
		}



		/*------------------------------------------------------
	-- Description	: Inserts Record into Table 
	--				  Leave Application
	*/

		public static void Insert_Mst_LeaveApplication1
			(
				String EmpId,
				String Fromdat,
				String Todate,
				int Leaveid,
				String Reason,
				String Dur1,
				String Dur2,
				String Dur3,
				String Dur4,
				String ApprovedStatus,
				String ApprovedBy,
				String ApplicationDate,
				String constr
			)
		{

			// Uses the same cache key as Insert_Mst_LeaveApplication below. Whichever method runs
			// first builds the array that the other then reuses, so both must build exactly the
			// same layout.
			SqlParameter[] sqlParams = Database.GetCacheParameter("Insert_Mst_LeaveApplication");

			if (sqlParams == null)
			{
				// Twelve inputs and no output parameter. The method returns nothing, so any result
				// of the procedure is not passed back to the caller.
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@EmpId", SqlDbType.NVarChar,10),
					Database.MakeInParameter("@Fromdate",SqlDbType.SmallDateTime, 4),
					Database.MakeInParameter("@Todate", SqlDbType.SmallDateTime, 4),
					Database.MakeInParameter("@Reason", SqlDbType.NVarChar,100),
					Database.MakeInParameter("@Leaveid",SqlDbType.Int,10),
					Database.MakeInParameter("@Dur1", SqlDbType.NVarChar,24),
					Database.MakeInParameter("@Dur2", SqlDbType.NVarChar,20),
					Database.MakeInParameter("@Dur3", SqlDbType.NVarChar,20),
					Database.MakeInParameter("@Dur4", SqlDbType.NVarChar,20),
					Database.MakeInParameter("@ApprovedStatus", SqlDbType.NVarChar,20),
					Database.MakeInParameter("@ApprovedBy", SqlDbType.NVarChar,20),
					Database.MakeInParameter("@ApplicationDate", SqlDbType.SmallDateTime, 4)
				};

				Database.CacheParameters("Insert_Mst_LeaveApplication", sqlParams);
			}
			// Fromdat, Todate and ApplicationDate are strings sent to SmallDateTime parameters.
			// They must convert to that type when the command runs.
			sqlParams[0].Value = EmpId;
			sqlParams[1].Value = Fromdat;
			sqlParams[2].Value = Todate;
			// The array order differs from the argument order here: Reason goes to index 3 and
			// Leaveid to index 4, although the method's arguments list Leaveid before Reason.
			sqlParams[3].Value = Reason;
			sqlParams[4].Value = Leaveid;
			// The four duration strings fill indices 5 to 8 in the order Dur1 to Dur4.
			sqlParams[5].Value = Dur1;
			sqlParams[6].Value = Dur2;
			sqlParams[7].Value = Dur3;
			sqlParams[8].Value = Dur4;
			sqlParams[9].Value = ApprovedStatus;
			sqlParams[10].Value = ApprovedBy;
			sqlParams[11].Value = ApplicationDate;
			try
			{
				// Runs against the connection string passed in by the caller, not
				// Database._WF_APPLICATION. Only the connection differs from
				// Insert_Mst_LeaveApplication.
				Database.ExecuteNonQuery(constr, "Insert_Mst_LeaveApplication", sqlParams);
			}

			catch (SqlException sqle)
			{
				throw new DatabaseException("Error in Insert_Mst_LeaveApplication ", sqle);
			}
		}

		/// <summary>
		/// Does the same work as Insert_Mst_LeaveApplication1, but without the connection argument.
		/// It shares that method's cache key and array layout.
		/// </summary>
		public static void Insert_Mst_LeaveApplication
			(
				String EmpId,
				String Fromdat,
				String Todate,
				int Leaveid,
				String Reason,
				String Dur1,
				String Dur2,
				String Dur3,
				String Dur4,
				String ApprovedStatus,
				String ApprovedBy,
				String ApplicationDate
			)
		{

			SqlParameter[] sqlParams = Database.GetCacheParameter("Insert_Mst_LeaveApplication");

			if (sqlParams == null)
			{
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@EmpId", SqlDbType.NVarChar,10),
					Database.MakeInParameter("@Fromdate",SqlDbType.SmallDateTime, 4),
					Database.MakeInParameter("@Todate", SqlDbType.SmallDateTime, 4),
					Database.MakeInParameter("@Reason", SqlDbType.NVarChar,100),
					Database.MakeInParameter("@Leaveid",SqlDbType.Int,10),
					Database.MakeInParameter("@Dur1", SqlDbType.NVarChar,24),
					Database.MakeInParameter("@Dur2", SqlDbType.NVarChar,20),
					Database.MakeInParameter("@Dur3", SqlDbType.NVarChar,20),
					Database.MakeInParameter("@Dur4", SqlDbType.NVarChar,20),
					Database.MakeInParameter("@ApprovedStatus", SqlDbType.NVarChar,20),
					Database.MakeInParameter("@ApprovedBy", SqlDbType.NVarChar,20),
					Database.MakeInParameter("@ApplicationDate", SqlDbType.SmallDateTime, 4)
				};

				Database.CacheParameters("Insert_Mst_LeaveApplication", sqlParams);
			}
			// Same positions as the other leave application insert: Reason at 3 and Leaveid at 4,
			// even though the arguments are in a different order.
			sqlParams[0].Value = EmpId;
			sqlParams[1].Value = Fromdat;
			sqlParams[2].Value = Todate;
			sqlParams[3].Value = Reason;
			sqlParams[4].Value = Leaveid;
			sqlParams[5].Value = Dur1;
			sqlParams[6].Value = Dur2;
			sqlParams[7].Value = Dur3;
			sqlParams[8].Value = Dur4;
			sqlParams[9].Value = ApprovedStatus;
			sqlParams[10].Value = ApprovedBy;
			sqlParams[11].Value = ApplicationDate;
			try
			{
				// Uses the default Database._WF_APPLICATION connection.
				Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_Mst_LeaveApplication", sqlParams);
			}

			catch (SqlException sqle)
			{
				throw new DatabaseException("Error in Insert_Mst_LeaveApplication ", sqle);
			}
		}

		/*------------------------------------------------------
	-- Description	: Inserts Record into Table 
	--				  Mst_LeaveType
	*/

		public static int InsertMst_LeaveType
		(
			String LTypeCode,
			String LTypeName,
			Boolean WeekOff,
			Boolean Holiday,
			Boolean IsAccrual,
			String AccrualType,
			Decimal Fixmin,
			Decimal Fixmax,
			Decimal CarryPresent,
			Decimal CarryLeave,
			Decimal MaxAccrual,
			Boolean Paid,
			int By_User)
		{

			// Uses the same cache key as InsertMst_LeaveTypeandroid, so the two arrays must match
			// entry for entry. An array cached by one method is used by the other.
			SqlParameter[] sqlParams = Database.GetCacheParameter("Insert_Mst_LeaveType");

			if (sqlParams == null)
			{
				// Fourteen entries: thirteen inputs and then @STATUS at index 13. The four Boolean
				// flags go to Bit parameters and the five amounts go to Decimal.
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@LTypeCode"  ,SqlDbType.NVarChar  	,20),
					Database.MakeInParameter("@LTypeName"  ,SqlDbType.NVarChar  	,50),
					Database.MakeInParameter("@WeekOff"  ,SqlDbType.Bit  	,1),
					Database.MakeInParameter("@Holiday"  ,SqlDbType.Bit  	,1),
					Database.MakeInParameter("@IsAccrual"  ,SqlDbType.Bit  	,1),
					Database.MakeInParameter("@AccrualType"  ,SqlDbType.NVarChar  	,50),
					Database.MakeInParameter("@Fixmin"  ,SqlDbType.Decimal  	,5), 
					Database.MakeInParameter("@Fixmax"  ,SqlDbType.Decimal  	,5),
					Database.MakeInParameter("@CarryPresent"  ,SqlDbType.Decimal  	,5),
					Database.MakeInParameter("@CarryLeave"  ,SqlDbType.Decimal  	,5),
					Database.MakeInParameter("@MaxAccrual"  ,SqlDbType.Decimal  	,5),
					Database.MakeInParameter("@Paid"  ,SqlDbType.Bit  	,1),
					Database.MakeInParameter("@By_User",SqlDbType.Int    ,4),
					Database.MakeOutParameter("@STATUS",SqlDbType.Int    ,4)
				};

				Database.CacheParameters("Insert_Mst_LeaveType", sqlParams);
			}

			sqlParams[0].Value = LTypeCode;
			sqlParams[1].Value = LTypeName;
			sqlParams[2].Value = WeekOff;
			sqlParams[3].Value = Holiday;
			sqlParams[4].Value = IsAccrual;
			sqlParams[5].Value = AccrualType;
			// The five Decimal values, Fixmin to MaxAccrual, fill indices 6 to 10 in argument
			// order. No range check or min-below-max check is made here.
			sqlParams[6].Value = Fixmin;
			sqlParams[7].Value = Fixmax;
			sqlParams[8].Value = CarryPresent;
			sqlParams[9].Value = CarryLeave;
			sqlParams[10].Value = MaxAccrual;
			sqlParams[11].Value = Paid;
			sqlParams[12].Value = By_User;

			try
			{
				Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_Mst_LeaveType", sqlParams);
				// Parses the @STATUS output from index 13, the last entry.
				return int.Parse(sqlParams[13].Value.ToString());
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in Insert_Mst_LeaveType ", sqlc);
			}
		}
		/// <summary>
		/// Same parameters and procedure as InsertMst_LeaveType. The only difference is the
		/// trailing connection string, which picks the database.
		/// </summary>
		public static int InsertMst_LeaveTypeandroid
			(
				String LTypeCode,
				String LTypeName,
				Boolean WeekOff,
				Boolean Holiday,
				Boolean IsAccrual,
				String AccrualType,
				Decimal Fixmin,
				Decimal Fixmax,
				Decimal CarryPresent,
				Decimal CarryLeave,
				Decimal MaxAccrual,
				Boolean Paid,
				int By_User,
				String constr)
		{

			SqlParameter[] sqlParams = Database.GetCacheParameter("Insert_Mst_LeaveType");

			if (sqlParams == null)
			{
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@LTypeCode"  ,SqlDbType.NVarChar  	,20),
					Database.MakeInParameter("@LTypeName"  ,SqlDbType.NVarChar  	,50),
					Database.MakeInParameter("@WeekOff"  ,SqlDbType.Bit  	,1),
					Database.MakeInParameter("@Holiday"  ,SqlDbType.Bit  	,1),
					Database.MakeInParameter("@IsAccrual"  ,SqlDbType.Bit  	,1),
					Database.MakeInParameter("@AccrualType"  ,SqlDbType.NVarChar  	,50),
					Database.MakeInParameter("@Fixmin"  ,SqlDbType.Decimal  	,5), 
					Database.MakeInParameter("@Fixmax"  ,SqlDbType.Decimal  	,5),
					Database.MakeInParameter("@CarryPresent"  ,SqlDbType.Decimal  	,5),
					Database.MakeInParameter("@CarryLeave"  ,SqlDbType.Decimal  	,5),
					Database.MakeInParameter("@MaxAccrual"  ,SqlDbType.Decimal  	,5),
					Database.MakeInParameter("@Paid"  ,SqlDbType.Bit  	,1),
					Database.MakeInParameter("@By_User",SqlDbType.Int    ,4),
					Database.MakeOutParameter("@STATUS",SqlDbType.Int    ,4)
				};

				// Caches under the same name as InsertMst_LeaveType, so it shares one array with
				// that method.
				Database.CacheParameters("Insert_Mst_LeaveType", sqlParams);
			}

			sqlParams[0].Value = LTypeCode;
			sqlParams[1].Value = LTypeName;
			sqlParams[2].Value = WeekOff;
			sqlParams[3].Value = Holiday;
			sqlParams[4].Value = IsAccrual;
			sqlParams[5].Value = AccrualType;
			sqlParams[6].Value = Fixmin;
			sqlParams[7].Value = Fixmax;
			sqlParams[8].Value = CarryPresent;
			sqlParams[9].Value = CarryLeave;
			sqlParams[10].Value = MaxAccrual;
			sqlParams[11].Value = Paid;
			sqlParams[12].Value = By_User;

			try
			{
				// Runs the procedure on the caller's connection string, then reads @STATUS from
				// index 13 as in the default variant.
				Database.ExecuteNonQuery(constr, "Insert_Mst_LeaveType", sqlParams);
				return int.Parse(sqlParams[13].Value.ToString());
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in Insert_Mst_LeaveType ", sqlc);
			}
		}
		/*------------------------------------------------------
	-- Description	: Updates the record in Table
	--				  Mst_LeaveType
	--				  that maches the given Criteria
	*/

		public static int UpdateMst_LeaveType
			(
				String LTypeCode,
				String LTypeName,
				Boolean WeekOff,
				Boolean Holiday,
				Boolean IsAccrual,
				String AccrualType,
				Decimal Fixmin,
				Decimal Fixmax,
				Decimal CarryPresent,
				Decimal CarryLeave,
				Decimal MaxAccrual,
				Boolean Paid,
				int By_User,
				int LeaveTypeId)
		{

			// Fifteen entries: the insert layout plus @LeaveTypeId at index 13. That moves @STATUS
			// to index 14.
			SqlParameter[] sqlParams = Database.GetCacheParameter("Update_Mst_LeaveType");

			if (sqlParams == null)
			{
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@LTypeCode"  ,SqlDbType.NVarChar  	,20),
					Database.MakeInParameter("@LTypeName"  ,SqlDbType.NVarChar  	,50),
					Database.MakeInParameter("@WeekOff"  ,SqlDbType.Bit  	,1),
					Database.MakeInParameter("@Holiday"  ,SqlDbType.Bit  	,1),
					Database.MakeInParameter("@IsAccrual"  ,SqlDbType.Bit  	,1),
					Database.MakeInParameter("@AccrualType"  ,SqlDbType.NVarChar  	,50),
					Database.MakeInParameter("@Fixmin"  ,SqlDbType.Decimal  	,5), 
					Database.MakeInParameter("@Fixmax"  ,SqlDbType.Decimal  	,5),
					Database.MakeInParameter("@CarryPresent"  ,SqlDbType.Decimal  	,5),
					Database.MakeInParameter("@CarryLeave"  ,SqlDbType.Decimal  	,5),
					Database.MakeInParameter("@MaxAccrual"  ,SqlDbType.Decimal  	,5),
					Database.MakeInParameter("@Paid"  ,SqlDbType.Bit  	,1),
					Database.MakeInParameter("@By_User",SqlDbType.Int    ,4),
					Database.MakeInParameter("@LeaveTypeId",SqlDbType.Int    ,4),
					Database.MakeOutParameter("@STATUS",SqlDbType.Int    ,4)
				};

				Database.CacheParameters("Update_Mst_LeaveType", sqlParams);
			}

			sqlParams[0].Value = LTypeCode;
			sqlParams[1].Value = LTypeName;
			sqlParams[2].Value = WeekOff;
			sqlParams[3].Value = Holiday;
			sqlParams[4].Value = IsAccrual;
			sqlParams[5].Value = AccrualType;
			sqlParams[6].Value = Fixmin;
			sqlParams[7].Value = Fixmax;
			sqlParams[8].Value = CarryPresent;
			sqlParams[9].Value = CarryLeave;
			sqlParams[10].Value = MaxAccrual;
			sqlParams[11].Value = Paid;
			sqlParams[12].Value = By_User;
			// The leave type id at index 13 picks the row. It must stay just before the output
			// parameter so that it lines up with the array.
			sqlParams[13].Value = LeaveTypeId;

			try
			{
				Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Mst_LeaveType", sqlParams);
				// Reads and parses @STATUS from index 14.
				return int.Parse(sqlParams[14].Value.ToString());
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in Update_Mst_LeaveType ", sqlc);
			}
		}

		/*------------------------------------------------------
	-- Description	: Selects all records from Table 
	--				  Mst_LeaveType
	*/

		public static DataTable SelectMst_LeaveTypeAll()
		{

			// Returns the rows of Select_Mst_LeaveType_All, with no parameters and no caching.
			try
			{
				return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_LeaveType_All", null);
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in getting Select_Mst_LeaveType_All ", sqlc);
			}
		}

		/// <summary>
		/// The same as SelectMst_LeaveTypeAll, except that it calls the _List procedure.
		/// </summary>
		public static DataTable SelectMst_LeaveTypeList()
		{

			try
			{
				return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_LeaveType_List", null);
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in getting Select_Mst_LeaveType_List ", sqlc);
			}
		}
		/*------------------------------------------------------
	-- Description	: Selects records from Table 
	--				  Mst_LeaveType
	--				  that matches the given criteria
	*/

		public static DataTable SelectMst_LeaveType(int LeaveTypeId)
		{

			// Caches a one-entry array holding the leave type id. The rows come back in a
			// DataTable.
			SqlParameter[] sqlParams = Database.GetCacheParameter("Select_Mst_LeaveType");

			if (sqlParams == null)
			{
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@LeaveTypeId",SqlDbType.Int    ,4)
				};

				Database.CacheParameters("Select_Mst_LeaveType", sqlParams);
			}

			sqlParams[0].Value = LeaveTypeId;

			try
			{
				return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_LeaveType", sqlParams);
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in Select_Mst_LeaveType ", sqlc);
			}
		}

		/*------------------------------------------------------
	-- Description	: Deletes the record in Table
	--				  Mst_LeaveType
	--				  that maches the given Criteria
	*/

		public static int DeleteMst_LeaveType(int LeaveTypeId)
		{

			// Uses the two-entry delete layout, id then @STATUS, and returns the parsed status
			// from index 1.
			SqlParameter[] sqlParams = Database.GetCacheParameter("Delete_Mst_LeaveType");

			if (sqlParams == null)
			{
				sqlParams = new SqlParameter[]
				{
					Database.MakeInParameter("@LeaveTypeId",SqlDbType.Int    ,4),
					Database.MakeOutParameter("@STATUS",SqlDbType.Int    ,4)
				};

				Database.CacheParameters("Delete_Mst_LeaveType", sqlParams);
			}

			sqlParams[0].Value = LeaveTypeId;

			try
			{
				Database.ExecuteNonQuery(Database._WF_APPLICATION, "Delete_Mst_LeaveType", sqlParams);
				return int.Parse(sqlParams[1].Value.ToString());
			}

			catch (SqlException sqlc)
			{
				throw new DatabaseException("Error in Delete_Mst_LeaveType ", sqlc);
			}
		}

	}
}
