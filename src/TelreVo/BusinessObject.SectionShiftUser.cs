/*
 * Gives static data-access methods for section, shift, user and employee records, each of which
 * runs one named SQL Server stored procedure through the Database helper. Inserts, updates and
 * deletes follow one path: fetch the procedure's SqlParameter array from a cache keyed by
 * procedure name, build and cache it on first use, fill the input values by position, run the
 * procedure, then parse the @STATUS output into the int result. Readers run a procedure and hand
 * back its result as a DataTable. Any SqlException is rethrown as a DatabaseException naming the
 * procedure. Most calls use the Database._WF_APPLICATION connection, but a few take a connection
 * string from the caller.
 */
using System.Data;
using System.Data.SqlClient;
using System;

namespace TelreVo
{
	public partial class BusinessObject
	{

        #region Mst_Section



		public static int InsertMst_Section(string Section_Name, string Section_Description, int By_User)  
		{ 
			// Parameter arrays are cached per procedure name, so every call after the first reuses
			// the same SqlParameter objects and only overwrites their Value.
			SqlParameter[] parameterValues = Database.GetCacheParameter("Insert_Mst_Section"); 

			// Null means nothing is cached under this name yet, so the array is built once here
			// and stored.
			if (parameterValues==null) 
			{ 
				// In every array in this class that has an output, @STATUS is built last, so its
				// index equals the count of inputs: here three inputs put it at index 3.
				parameterValues = new SqlParameter[]
				{ 

					Database.MakeInParameter("@Section_Name", SqlDbType.NVarChar,50),
					Database.MakeInParameter("@Section_Description", SqlDbType.NVarChar,100),
					Database.MakeInParameter("@By_User", SqlDbType.Int,4),

					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
				};
				// Stored under the procedure name, so any other method that uses the same key must
				// build exactly the same layout in the same order.
				Database.CacheParameters("Insert_Mst_Section", parameterValues); 
			} 

			// Values are assigned by index, so these positions must follow the construction order
			// above; reordering the MakeInParameter calls without changing these indexes would
			// send values to the wrong parameters.
			parameterValues[0].Value = Section_Name; 
			parameterValues[1].Value = Section_Description; 
			parameterValues[2].Value = By_User; 


			// Only SqlException is caught and wrapped; any other exception from the call passes up
			// unchanged.
			try 
			{ 
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_Mst_Section", parameterValues); 
			} 

			catch (SqlException  sqlex) 
			{ 
				// The original SqlException is passed to DatabaseException along with a message
				// naming the procedure, so the failing call can be identified.
				throw new DatabaseException("Error in Insert_Mst_Section " , sqlex); 
			} 


			// Parsing happens outside the try, so if the procedure leaves @STATUS null, int.Parse
			// throws FormatException rather than a DatabaseException.
			return int.Parse(parameterValues[3].Value.ToString());

		} 


		public static int UpdateMst_Section(string Section_Name, string Section_Description, int By_User, int SectionId)  
		{ 
			SqlParameter[] parameterValues = Database.GetCacheParameter("Update_Mst_Section"); 

			if (parameterValues==null) 
			{ 
				parameterValues = new SqlParameter[]
				{ 

					Database.MakeInParameter("@Section_Name", SqlDbType.NVarChar,50),
					Database.MakeInParameter("@Section_Description", SqlDbType.NVarChar,100),
					Database.MakeInParameter("@By_User", SqlDbType.Int,4),
					Database.MakeInParameter("@SectionId", SqlDbType.Int,4),

					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
				}; 

				Database.CacheParameters("Update_Mst_Section", parameterValues); 
			} 

			parameterValues[0].Value = Section_Name; 
			parameterValues[1].Value = Section_Description; 
			parameterValues[2].Value = By_User; 
			// SectionId fills index 3 to match its place in the array, right before @STATUS.
			parameterValues[3].Value = SectionId; 

			try 
			{
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Mst_Section", parameterValues); 
			} 

			catch (SqlException  sqlex) 
			{ 
				throw new DatabaseException("Error in Update_Mst_Section " , sqlex); 
			} 

			return int.Parse(parameterValues[4].Value.ToString());

		} 


		/// <summary>
		/// Runs Select_Mst_Section_All and returns its result table.
		/// </summary>
		public static DataTable SelectMst_SectionAll()
		{
			try 
			{			
                // Passing null for the parameters runs the procedure with no arguments and
                // bypasses the parameter cache.
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Section_All",null);
			}
			catch (SqlException sqlex)
			{
				throw new DatabaseException("Error in getting Select_Mst_Section_All " , sqlex);
			}
		}

		/// <summary>
		/// Same shape as SelectMst_SectionAll; the two differ only in which procedure runs.
		/// </summary>
		public static DataTable SelectMst_SectionList()
		{
			try 
			{			
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Section_List", null);
			}
			catch (SqlException sqlex)
			{
				throw new DatabaseException("Error in getting Select_Mst_Section_List " , sqlex);
			}
		}
 

		/// <summary>
		/// Fetches one section by SectionId. The cached array has only that input and no output, so
		/// the returned table is the sole result.
		/// </summary>
		public static DataTable SelectMst_Section(int SectionId)
		{
			SqlParameter[] parameterValues = Database.GetCacheParameter("Select_Mst_Section"); 

			if (parameterValues==null) 
			{ 
				parameterValues = new SqlParameter[]
				{ 
					Database.MakeInParameter("@SectionId", SqlDbType.Int,4)

				};
				Database.CacheParameters("Select_Mst_Section", parameterValues); 
			} 

			parameterValues[0].Value = SectionId; 


			try 
			{ 
				 return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Section", parameterValues);
			} 

			catch (SqlException  sqlex) 
			{ 
				throw new DatabaseException("Error in Select_Mst_Section " , sqlex); 
			} 


		} 

		public static int DeleteMst_Section(int SectionId)  
		{ 
			SqlParameter[] parameterValues = Database.GetCacheParameter("Delete_Mst_Section"); 

			if (parameterValues==null) 
			{ 
				parameterValues = new SqlParameter[]
				{ 

					Database.MakeInParameter("@SectionId", SqlDbType.Int,4),

					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
				}; 

				Database.CacheParameters("Delete_Mst_Section", parameterValues); 
			} 

			parameterValues[0].Value = SectionId; 


			try 
			{
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Delete_Mst_Section", parameterValues); 
			} 

			catch (SqlException  sqlex) 
			{ 
				throw new DatabaseException("Error in Delete_Mst_Section " , sqlex); 
			} 

			return int.Parse(parameterValues[1].Value.ToString());

		} 
        #endregion


        #region Mst_Shift


		/// <summary>
		/// Inserts a shift on the connection string passed in con instead of
		/// Database._WF_APPLICATION. It shares the Insert_Mst_Shift cache key with InsertMst_Shift,
		/// so both must build the thirteen-entry array identically; whichever runs first creates
		/// the array the other reuses.
		/// </summary>
		public static int InsertMst_Shift1(string ShiftCode, string ShiftName, decimal StartTime, decimal EndTime, decimal ShiftDuration, decimal Break1Begun, decimal Break1End, decimal Break1Duration, decimal Break2Begun, decimal Break2End, decimal Break2Duration, int By_User, string con)  
		{ 
			SqlParameter[] parameterValues = Database.GetCacheParameter("Insert_Mst_Shift"); 

			if (parameterValues==null) 
			{ 
				parameterValues = new SqlParameter[]
				{ 

					Database.MakeInParameter("@ShiftCode", SqlDbType.NVarChar,10),
					Database.MakeInParameter("@ShiftName", SqlDbType.NVarChar,25),
					Database.MakeInParameter("@StartTime", SqlDbType.Decimal,5),
					Database.MakeInParameter("@EndTime", SqlDbType.Decimal,5),
					Database.MakeInParameter("@ShiftDuration", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break1Begun", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break1End", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break1Duration", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break2Begun", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break2End", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break2Duration", SqlDbType.Decimal,5),
					Database.MakeInParameter("@By_User", SqlDbType.Int,4),

					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
				};
				Database.CacheParameters("Insert_Mst_Shift", parameterValues); 
			} 

			// Twelve inputs fill indexes 0 to 11 in construction order; index 12 is left for the
			// output.
			parameterValues[0].Value = ShiftCode; 
			parameterValues[1].Value = ShiftName; 
			parameterValues[2].Value = StartTime; 
			parameterValues[3].Value = EndTime; 
			parameterValues[4].Value = ShiftDuration; 
			parameterValues[5].Value = Break1Begun; 
			parameterValues[6].Value = Break1End; 
			parameterValues[7].Value = Break1Duration; 
			parameterValues[8].Value = Break2Begun; 
			parameterValues[9].Value = Break2End; 
			parameterValues[10].Value = Break2Duration; 
			parameterValues[11].Value = By_User; 


			try 
			{ 
                // con is handed straight to ExecuteNonQuery as the connection to run against.
                Database.ExecuteNonQuery(con, "Insert_Mst_Shift", parameterValues); 
			} 

			catch (SqlException  sqlex) 
			{ 
				throw new DatabaseException("Error in Insert_Mst_Shift " , sqlex); 
			} 


			// Index 12 is @STATUS, the last entry of the shared array.
			return int.Parse(parameterValues[12].Value.ToString());

		} 

		/// <summary>
		/// Inserts a shift on the default connection, building and filling the same cached array as
		/// InsertMst_Shift1.
		/// </summary>
		public static int InsertMst_Shift(string ShiftCode, string ShiftName, decimal StartTime, decimal EndTime, decimal ShiftDuration, decimal Break1Begun, decimal Break1End, decimal Break1Duration, decimal Break2Begun, decimal Break2End, decimal Break2Duration, int By_User)  
		{ 
			SqlParameter[] parameterValues = Database.GetCacheParameter("Insert_Mst_Shift"); 

			if (parameterValues==null) 
			{ 
				parameterValues = new SqlParameter[]
				{ 

					Database.MakeInParameter("@ShiftCode", SqlDbType.NVarChar,10),
					Database.MakeInParameter("@ShiftName", SqlDbType.NVarChar,25),
					Database.MakeInParameter("@StartTime", SqlDbType.Decimal,5),
					Database.MakeInParameter("@EndTime", SqlDbType.Decimal,5),
					Database.MakeInParameter("@ShiftDuration", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break1Begun", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break1End", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break1Duration", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break2Begun", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break2End", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break2Duration", SqlDbType.Decimal,5),
					Database.MakeInParameter("@By_User", SqlDbType.Int,4),

					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
				};
				Database.CacheParameters("Insert_Mst_Shift", parameterValues); 
			} 

			parameterValues[0].Value = ShiftCode; 
			parameterValues[1].Value = ShiftName; 
			parameterValues[2].Value = StartTime; 
			parameterValues[3].Value = EndTime; 
			parameterValues[4].Value = ShiftDuration; 
			parameterValues[5].Value = Break1Begun; 
			parameterValues[6].Value = Break1End; 
			parameterValues[7].Value = Break1Duration; 
			parameterValues[8].Value = Break2Begun; 
			parameterValues[9].Value = Break2End; 
			parameterValues[10].Value = Break2Duration; 
			parameterValues[11].Value = By_User; 


			try 
			{
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_Mst_Shift", parameterValues); 
			} 

			catch (SqlException  sqlex) 
			{ 
				throw new DatabaseException("Error in Insert_Mst_Shift " , sqlex); 
			} 


			return int.Parse(parameterValues[12].Value.ToString());

		} 


		public static int UpdateMst_Shift(string ShiftCode, string ShiftName, decimal StartTime, decimal EndTime, decimal ShiftDuration, decimal Break1Begun, decimal Break1End, decimal Break1Duration, decimal Break2Begun, decimal Break2End, decimal Break2Duration, int By_User, int ShiftId)  
		{ 
			SqlParameter[] parameterValues = Database.GetCacheParameter("Update_Mst_Shift"); 

			if (parameterValues==null) 
			{ 
				parameterValues = new SqlParameter[]
				{ 

					Database.MakeInParameter("@ShiftCode", SqlDbType.NVarChar,10),
					Database.MakeInParameter("@ShiftName", SqlDbType.NVarChar,25),
					Database.MakeInParameter("@StartTime", SqlDbType.Decimal,5),
					Database.MakeInParameter("@EndTime", SqlDbType.Decimal,5),
					Database.MakeInParameter("@ShiftDuration", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break1Begun", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break1End", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break1Duration", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break2Begun", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break2End", SqlDbType.Decimal,5),
					Database.MakeInParameter("@Break2Duration", SqlDbType.Decimal,5),
					Database.MakeInParameter("@By_User", SqlDbType.Int,4),
					Database.MakeInParameter("@ShiftId", SqlDbType.Int,4),

					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
				}; 

				Database.CacheParameters("Update_Mst_Shift", parameterValues); 
			} 

			parameterValues[0].Value = ShiftCode; 
			parameterValues[1].Value = ShiftName; 
			parameterValues[2].Value = StartTime; 
			parameterValues[3].Value = EndTime; 
			parameterValues[4].Value = ShiftDuration; 
			parameterValues[5].Value = Break1Begun; 
			parameterValues[6].Value = Break1End; 
			parameterValues[7].Value = Break1Duration; 
			parameterValues[8].Value = Break2Begun; 
			parameterValues[9].Value = Break2End; 
			parameterValues[10].Value = Break2Duration; 
			parameterValues[11].Value = By_User; 
			parameterValues[12].Value = ShiftId; 

			try 
			{
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Mst_Shift", parameterValues); 
			} 

			catch (SqlException  sqlex) 
			{ 
				throw new DatabaseException("Error in Update_Mst_Shift " , sqlex); 
			} 

			// Reads index 13, one higher than the insert methods, because this array carries the
			// extra ShiftId input.
			return int.Parse(parameterValues[13].Value.ToString());

		} 


		/// <summary>
		/// Returns the Select_Mst_Shift_All result. Because no parameters are passed, nothing is
		/// cached.
		/// </summary>
		public static DataTable SelectMst_ShiftAll()
		{
			try 
			{			
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Shift_All",null);
			}
			catch (SqlException sqlex)
			{
				throw new DatabaseException("Error in getting Select_Mst_Shift_All " , sqlex);
			}
		}

		/// <summary>
		/// Parameterless reader for Select_Mst_Shift_List.
		/// </summary>
		public static DataTable SelectMst_ShiftList()
		{
			try 
			{			
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Shift_List", null);
			}
			catch (SqlException sqlex)
			{
				throw new DatabaseException("Error in getting Select_Mst_Shift_List " , sqlex);
			}
		}

		/// <summary>
		/// Calls Select_Mst_Shift_List1, a separate procedure from Select_Mst_Shift_List; on the C#
		/// side only the procedure name differs.
		/// </summary>
		public static DataTable SelectMst_ShiftList1()
		{
			try 
			{			
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Shift_List1", null);
			}
			catch (SqlException sqlex)
			{
				throw new DatabaseException("Error in getting Select_Mst_Shift_List1 " , sqlex);
			}
		}

		/// <summary>
		/// Fetches one shift by ShiftId using a one-input cached array, so there is no status value
		/// to read.
		/// </summary>
		public static DataTable SelectMst_Shift(int ShiftId)
		{
			SqlParameter[] parameterValues = Database.GetCacheParameter("Select_Mst_Shift"); 

			if (parameterValues==null) 
			{ 
				parameterValues = new SqlParameter[]
				{ 
					Database.MakeInParameter("@ShiftId", SqlDbType.Int,4)

				};
				Database.CacheParameters("Select_Mst_Shift", parameterValues); 
			} 

			parameterValues[0].Value = ShiftId; 


			try 
			{ 
				 return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Shift", parameterValues);
			} 

			catch (SqlException  sqlex) 
			{ 
				throw new DatabaseException("Error in Select_Mst_Shift " , sqlex); 
			} 


		} 

		public static int DeleteMst_Shift(int ShiftId)  
		{ 
			SqlParameter[] parameterValues = Database.GetCacheParameter("Delete_Mst_Shift"); 

			if (parameterValues==null) 
			{ 
				parameterValues = new SqlParameter[]
				{ 

					Database.MakeInParameter("@ShiftId", SqlDbType.Int,4),

					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
				}; 

				Database.CacheParameters("Delete_Mst_Shift", parameterValues); 
			} 

			parameterValues[0].Value = ShiftId; 


			try 
			{
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Delete_Mst_Shift", parameterValues); 
			} 

			catch (SqlException  sqlex) 
			{ 
				throw new DatabaseException("Error in Delete_Mst_Shift " , sqlex); 
			} 

			return int.Parse(parameterValues[1].Value.ToString());

		}
        /// <summary>
        /// Parameterless lookup that returns the Select_ShifttypeList result table.
        /// </summary>
        public static DataTable Select_ShifttypeList()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_ShifttypeList", null);
            }
            catch (SqlException sqlex)
            {
                throw new DatabaseException("Error in getting Select_Mst_User_List ", sqlex);
            }
        }

        /// <summary>
        /// Like the other parameterless readers here, passes null for the parameters, returns the
        /// procedure's DataTable and wraps only SqlException.
        /// </summary>
        public static DataTable Select_IIWOtypeList()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_IIWOtypeList", null);
            }
            catch (SqlException sqlex)
            {
                throw new DatabaseException("Error in getting Select_IIWOtypeList ", sqlex);
            }
        }

        /// <summary>
        /// Returns the Select_weekdayNamesList result with no parameters.
        /// </summary>
        public static DataTable Select_weekdayNamesList()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_weekdayNamesList", null);
            }
            catch (SqlException sqlex)
            {
                throw new DatabaseException("Error in getting Select_weekdayNamesList ", sqlex);
            }
        }
        /// <summary>
        /// Returns the Select_weekdaysList result with no parameters.
        /// </summary>
        public static DataTable Select_weekdaysList()
        {
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_weekdaysList", null);
            }
            catch (SqlException sqlex)
            {
                throw new DatabaseException("Error in getting Select_weekdaysList ", sqlex);
            }
        }
        #endregion


        #region Mst_User


		public static int InsertMst_User(string User_Login_Id, string User_Name, string User_Password, int Parent_User_Id, bool User_Enabled,string email,string Mobile,string per,string branchper,string companyper)  
		{ 
			SqlParameter[] parameterValues = Database.GetCacheParameter("Insert_Mst_User"); 

			if (parameterValues==null) 
			{ 
				parameterValues = new SqlParameter[]
				{ 

					Database.MakeInParameter("@User_Login_Id", SqlDbType.NVarChar,25),
					Database.MakeInParameter("@User_Name", SqlDbType.NVarChar,50),
					Database.MakeInParameter("@User_Password", SqlDbType.NVarChar,25),
					Database.MakeInParameter("@Parent_User_Id", SqlDbType.Int,4),
					Database.MakeInParameter("@User_Enabled", SqlDbType.Bit,1),
					Database.MakeInParameter("@email",SqlDbType.NVarChar,50),
					Database.MakeInParameter("@Mobile", SqlDbType.NVarChar, 50),
					Database.MakeInParameter("@per",SqlDbType.NVarChar,200),
					Database.MakeInParameter("@branchper", SqlDbType.NVarChar, 200),
                    Database.MakeInParameter("@companyper", SqlDbType.NVarChar, 200),
					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
				};
				Database.CacheParameters("Insert_Mst_User", parameterValues); 
			} 

			parameterValues[0].Value = User_Login_Id; 
			parameterValues[1].Value = User_Name; 
			parameterValues[2].Value = User_Password; 
			parameterValues[3].Value = Parent_User_Id; 
			// The bool goes into a Bit parameter, so true is sent as 1 and false as 0.
			parameterValues[4].Value = User_Enabled; 
			parameterValues[5].Value = email;
			parameterValues[6].Value = Mobile;
			parameterValues[7].Value = per;
            parameterValues[8].Value = branchper;
            parameterValues[9].Value = companyper;


			try 
			{ 
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_Mst_User", parameterValues); 
			} 

			catch (SqlException sqlex) 
			{ 
				throw new DatabaseException("Error in Insert_Mst_User " , sqlex); 
			} 


			// Index 10 is the single output, placed after the ten inputs.
			return int.Parse(parameterValues[10].Value.ToString());

		} 


		public static int UpdateMst_User(string User_Login_Id, string User_Name, string User_Password, int Parent_User_Id, bool User_Enabled, string email, string Mobile, string On_Date, int User_Id, string per,string branch_per,string companyper)  
		{ 
			SqlParameter[] parameterValues = Database.GetCacheParameter("Update_Mst_User"); 

			if (parameterValues==null) 
			{ 
				parameterValues = new SqlParameter[]
				{ 

					Database.MakeInParameter("@User_Login_Id", SqlDbType.NVarChar,25),
					Database.MakeInParameter("@User_Name", SqlDbType.NVarChar,50),
					Database.MakeInParameter("@User_Password", SqlDbType.NVarChar,25),
					Database.MakeInParameter("@Parent_User_Id", SqlDbType.Int,4),
					Database.MakeInParameter("@User_Enabled", SqlDbType.Bit,1),
					Database.MakeInParameter("@email", SqlDbType.NVarChar,50),
					Database.MakeInParameter("@Mobile", SqlDbType.NVarChar,50),
					Database.MakeInParameter("@On_Date", SqlDbType.DateTime ,4),
					Database.MakeInParameter("@User_Id", SqlDbType.Int,4),
					Database.MakeInParameter("@per", SqlDbType.NVarChar, 200),
					Database.MakeInParameter("@branch_per", SqlDbType.NVarChar, 200),
					Database.MakeInParameter("@company_per", SqlDbType.NVarChar, 200),

					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
				}; 

				Database.CacheParameters("Update_Mst_User", parameterValues); 
			} 

			parameterValues[0].Value = User_Login_Id; 
			parameterValues[1].Value = User_Name; 
			parameterValues[2].Value = User_Password; 
			parameterValues[3].Value = Parent_User_Id; 
			parameterValues[4].Value = User_Enabled; 
			parameterValues[5].Value = email;
			parameterValues[6].Value = Mobile;
			// On_Date arrives as a string while the parameter is typed DateTime, so the text is
			// converted when the command runs.
			parameterValues[7].Value = On_Date;
			parameterValues[8].Value = User_Id; 
			parameterValues[9].Value = per;
	        parameterValues[10].Value = branch_per;
			// The method argument companyper feeds the parameter named @company_per at index 11.
			parameterValues[11].Value = companyper;

			try 
			{
                int i = Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Mst_User", parameterValues); 
			} 

			catch (SqlException sqlex) 
			{ 
				throw new DatabaseException("Error in Update_Mst_User " , sqlex); 
			} 

			// Index 12 is @STATUS, after the twelve inputs.
			return int.Parse(parameterValues[12].Value.ToString());

		} 


		/// <summary>
		/// Returns the Select_Mst_User_All result with no parameters.
		/// </summary>
		public static DataTable SelectMst_UserAll()
		{
			try 
			{			
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_User_All",null);
			}
			catch (SqlException sqlex)
			{
				throw new DatabaseException("Error in getting Select_Mst_User_All " , sqlex);
			}
		}

		/// <summary>
		/// Returns the Select_Mst_User_List result with no parameters.
		/// </summary>
		public static DataTable SelectMst_UserList()
		{
			try 
			{			
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_User_List", null);
			}
			catch (SqlException sqlex)
			{
				throw new DatabaseException("Error in getting Select_Mst_User_List " , sqlex);
			}
		}
 

		/// <summary>
		/// Returns the Select_Mst_User result for one User_Id. The cached array holds only that
		/// input.
		/// </summary>
		public static DataTable SelectMst_User(int User_Id)
		{
			SqlParameter[] parameterValues = Database.GetCacheParameter("Select_Mst_User"); 

			if (parameterValues==null) 
			{ 
				parameterValues = new SqlParameter[]
				{ 
					Database.MakeInParameter("@User_Id", SqlDbType.Int,4)
				};
				Database.CacheParameters("Select_Mst_User", parameterValues); 
			} 

			parameterValues[0].Value = User_Id; 


			try 
			{
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_User", parameterValues);
			} 

			catch (SqlException sqlex) 
			{ 
				throw new DatabaseException("Error in Select_Mst_User " , sqlex); 
			} 


		} 

		public static int DeleteMst_User(int User_Id)  
		{ 
			SqlParameter[] parameterValues = Database.GetCacheParameter("Delete_Mst_User"); 

			if (parameterValues==null) 
			{ 
				parameterValues = new SqlParameter[]
				{ 

					Database.MakeInParameter("@User_Id", SqlDbType.Int,4),

					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
				}; 

				Database.CacheParameters("Delete_Mst_User", parameterValues); 
			} 

			parameterValues[0].Value = User_Id; 


			try 
			{
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Delete_Mst_User", parameterValues); 
			} 

			catch (SqlException  sqlex) 
			{ 
				throw new DatabaseException("Error in Delete_Mst_User " , sqlex); 
			} 

			return int.Parse(parameterValues[1].Value.ToString());

		} 
        #endregion
        
        #region Mst_Employee

        /// <summary>
        /// Runs login_For_Employee with an employee id and password on the connection given in
        /// constr and returns its result table. It shares the login_For_Employee cache key with
        /// login_For_Employee, so both must keep the same two-input layout.
        /// </summary>
        public static DataTable login_For_EmployeeAndroid(string Empid, string pwd, string constr)
        {

            SqlParameter[] parameterValues = Database.GetCacheParameter("login_For_Employee");

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]
				{
					Database.MakeInParameter("@Empid", SqlDbType.NVarChar,20),
					Database.MakeInParameter("@pwd", SqlDbType.NVarChar,25)
                   
				};
                Database.CacheParameters("login_For_Employee", parameterValues);
            }

            // Empid and pwd fill the two inputs. There is no output parameter, so the returned
            // DataTable is the only result.
            parameterValues[0].Value = Empid;
            parameterValues[1].Value = pwd;
            try
            {
                return Database.ExecuteDataTable(constr, "login_For_Employee", parameterValues);
            }

            catch (SqlException sqlex)
            {
                throw new DatabaseException("Error in login_For_Employee ", sqlex);
            }
        }

        /// <summary>
        /// Same lookup as login_For_EmployeeAndroid, but run on Database._WF_APPLICATION instead of
        /// a caller-supplied connection.
        /// </summary>
        public static DataTable login_For_Employee(string Empid, string pwd)
        {

            SqlParameter[] parameterValues = Database.GetCacheParameter("login_For_Employee");

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]
				{
					Database.MakeInParameter("@Empid", SqlDbType.NVarChar,20),
					Database.MakeInParameter("@pwd", SqlDbType.NVarChar,25)
                   
				};
                Database.CacheParameters("login_For_Employee", parameterValues);
            }

            parameterValues[0].Value = Empid;
            parameterValues[1].Value = pwd;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "login_For_Employee", parameterValues);
            }

            catch (SqlException sqlex)
            {
                throw new DatabaseException("Error in login_For_Employee ", sqlex);
            }
        }

        public static int Insertmst_employeeandroid(string EmpName, string FatherName, string EmpCode, string pwd, string CardNo, int CompanyId, int DeptId, int DesigId, int BranchId, int OTimePoliceId, string DateofJoin, int ShiftId, string ShiftType, string ShiftPatternId, int SuperiourName, bool IsAutoShift, string Auto_Shifts, string FirstOffDay, string SecondOffDayType, string SecondOffDay, int HalfDayShiftId, string SecondWeekOffDays, int ShiftRemaindays, int CDays, string ShiftStartDate, string ShiftCode, string HalfDayShiftCode, string ImagePath, int By_User, string emailAddess, string BSalary, string constr)
        {
            SqlParameter[] parameterValues = Database.GetCacheParameter("Insert_mst_employee");

            // An email value of "0" is replaced with an empty string before it is sent. A caller's
            // "0" is stored as an empty string, while any other text passes unchanged.
            if (emailAddess == "0")
            {
                emailAddess = "";
            }
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]
				{

					Database.MakeInParameter("@EmpName", SqlDbType.NVarChar,50),
					Database.MakeInParameter("@FatherName", SqlDbType.NVarChar,50),
					Database.MakeInParameter("@EmpCode", SqlDbType.NVarChar,10),
					Database.MakeInParameter("@pwd", SqlDbType.NVarChar,25),
					Database.MakeInParameter("@CardNo", SqlDbType.NVarChar,10),
					Database.MakeInParameter("@CompanyId", SqlDbType.Int,4),
					Database.MakeInParameter("@DeptId", SqlDbType.Int,4),
					Database.MakeInParameter("@DesigId", SqlDbType.Int,4),
					Database.MakeInParameter("@BranchId", SqlDbType.Int,4),
					Database.MakeInParameter("@OTimePoliceId", SqlDbType.Int,4),
					Database.MakeInParameter("@DateofJoin", SqlDbType.SmallDateTime,4),
					Database.MakeInParameter("@ShiftId", SqlDbType.Int,4),
					Database.MakeInParameter("@ShiftType", SqlDbType.NVarChar,10),
					Database.MakeInParameter("@ShiftPatternId", SqlDbType.NVarChar,50),
					Database.MakeInParameter("@SuperiourName", SqlDbType.Int,4),
					Database.MakeInParameter("@IsAutoShift", SqlDbType.Bit,1),
					Database.MakeInParameter("@Auto_Shifts", SqlDbType.NVarChar,50),
					Database.MakeInParameter("@FirstOffDay", SqlDbType.Char,15),
					Database.MakeInParameter("@SecondOffDayType", SqlDbType.NVarChar, 15),
					Database.MakeInParameter("@SecondOffDay", SqlDbType.Char,15),
					Database.MakeInParameter("@HalfDayShiftId", SqlDbType.Int,4),
					Database.MakeInParameter("@SecondWeekOffDays", SqlDbType.NVarChar ,20),
					Database.MakeInParameter("@ShiftRemaindays", SqlDbType.Int,4),
					Database.MakeInParameter("@CDays", SqlDbType.Int, 4),
					Database.MakeInParameter("@ShiftStartDate", SqlDbType.SmallDateTime ,4),
					Database.MakeInParameter("@ShiftCode", SqlDbType.Char,3),
					Database.MakeInParameter("@HalfDayShiftCode", SqlDbType.Char, 3),
					Database.MakeInParameter("@By_User", SqlDbType.Int,4),
					Database.MakeInParameter("@EmailAddress", SqlDbType.NVarChar,150),
					Database.MakeInParameter("@BSalary", SqlDbType.NVarChar,50),

					Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
				};
                Database.CacheParameters("Insert_mst_employee", parameterValues);
            }

            parameterValues[0].Value = EmpName;
            parameterValues[1].Value = FatherName;
            parameterValues[2].Value = EmpCode;
            parameterValues[3].Value = pwd;
            parameterValues[4].Value = CardNo;
            parameterValues[5].Value = CompanyId;
            parameterValues[6].Value = DeptId;
            parameterValues[7].Value = DesigId;
            parameterValues[8].Value = BranchId;
            parameterValues[9].Value = OTimePoliceId;
            // DateofJoin is a string sent into a SmallDateTime parameter, so it is converted when
            // the command runs; ShiftStartDate at index 24 works the same way.
            parameterValues[10].Value = DateofJoin;
            parameterValues[11].Value = ShiftId;
            parameterValues[12].Value = ShiftType;
            parameterValues[13].Value = ShiftPatternId;
            parameterValues[14].Value = SuperiourName;
            // IsAutoShift fills the Bit parameter at index 15.
            parameterValues[15].Value = IsAutoShift;
            parameterValues[16].Value = Auto_Shifts;
            parameterValues[17].Value = FirstOffDay;
            parameterValues[18].Value = SecondOffDayType;
            parameterValues[19].Value = SecondOffDay;
            parameterValues[20].Value = HalfDayShiftId;
            parameterValues[21].Value = SecondWeekOffDays;
            parameterValues[22].Value = ShiftRemaindays;
            parameterValues[23].Value = CDays;
            parameterValues[24].Value = ShiftStartDate;
            // ShiftCode and HalfDayShiftCode go into Char parameters built with size 3.
            parameterValues[25].Value = ShiftCode;
            parameterValues[26].Value = HalfDayShiftCode;
            parameterValues[27].Value = By_User;
            // Index 28 is @EmailAddress, and it receives the value already adjusted by the "0"
            // check above.
            parameterValues[28].Value = emailAddess;
            parameterValues[29].Value = BSalary;


            try
            {
                // constr picks the connection, so this method never uses Database._WF_APPLICATION.
                Database.ExecuteNonQuery(constr, "Insert_mst_employee", parameterValues);
            }

            catch (SqlException sqlex)
            {
                throw new DatabaseException("Error in Insert_mst_employee ", sqlex);
            }


            // @STATUS is index 30, the last entry after the thirty inputs at indexes 0 to 29.
            return int.Parse(parameterValues[30].Value.ToString());

        }
        #endregion

    }
}
