/*
 * Wraps the salary stored procedures on the WF_APPLICATION connection. It inserts, updates and
 * reads an employee's salary master row, fetches two report tables by a pair of integers, and
 * deletes paid-salary rows for a month and year. Each parameterised method first asks Database for
 * a parameter array cached under the procedure name. It builds and caches the array only when none
 * is returned, then fills the values by position and runs the procedure. Because values are
 * written by index, each array literal and the assignments after it must stay in step. Insert,
 * update and delete read the @STATUS output back as an int, and every method turns a SqlException
 * into a DatabaseException that names the procedure.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace TelreVo
{
    public partial class BusinessObject
    {
        /// <summary>
        /// Insert Mst_SalaryDetail in WF_APPLICATION Database .
        /// </summary>
        public static int InsertMst_SalaryDetail(decimal EmpId, decimal Add1, decimal Add2, decimal Add3, decimal Add4, decimal Add5, decimal Add6, decimal Add7, decimal Add8, decimal Add9, decimal Add10, decimal Sub1, decimal Sub2, decimal Sub3, decimal Sub4, decimal Sub5, decimal FDed1, decimal FDed2, decimal FDed3, decimal FDed4, decimal FDed5, String PFNo, String ESINO, Boolean IsOvertime, int salmod, Boolean IsEsi1, Boolean IsPf1, Boolean IsOt1, Boolean IsEsi2, Boolean IsPf2, Boolean IsOt2, Boolean IsEsi3, Boolean IsPf3, Boolean IsOt3, Boolean IsEsi4, Boolean IsPf4, Boolean IsOt4, Boolean IsEsi5, Boolean IsPf5, Boolean IsOt5, Boolean IsEsi6, Boolean IsPf6, Boolean IsOt6, Boolean IsEsi7, Boolean IsPf7, Boolean IsOt7, Boolean IsEsi8, Boolean IsPf8, Boolean IsOt8, Boolean IsEsi9, Boolean IsPf9, Boolean IsOt9, Boolean IsEsi10, Boolean IsPf10, Boolean IsOt10, decimal PF, decimal EPF, decimal PPF, decimal ESI, decimal OTRate, decimal TdsAmt, decimal Tdsper)
        {
            // The procedure name doubles as the cache key, so the first call builds the array and
            // later calls take whatever Database stored under that key instead of this literal. An
            // edit to the literal therefore only shows once that cached entry is no longer
            // returned.
            SqlParameter[] p = Database.GetCacheParameter("Insert_Mst_SalaryDetail");


            // A null result means nothing is cached yet under this key, and this branch is the
            // only place the array gets built.
            if (p == null)
            {
                // Sixty-three entries: 62 inputs at indexes 0 to 61 and the @STATUS output at 62.
                // The assignments below and the parse of p[62] depend on this exact order, so a
                // new parameter must go before @STATUS, and every later index, including 62, must
                // shift with it.
                p = new SqlParameter[]{
                    Database.MakeInParameter("@EmpId", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition1", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition2", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition3", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition4", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition5", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition6", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition7", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition8", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition9", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition10", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Ded1", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Ded2", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Ded3", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Ded4", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Ded5", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@FDed1", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@FDed2", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@FDed3", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@FDed4", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@FDed5", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@PFNo", SqlDbType.NVarChar,20),
                 Database.MakeInParameter("@ESINO", SqlDbType.NVarChar,20),
                 Database.MakeInParameter("@IsOvertime", SqlDbType.Bit,1),
                 Database.MakeInParameter("@salmod", SqlDbType.Int,3),
                 Database.MakeInParameter("@IsEsi1", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf1", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt1", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi2", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf2", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt2", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi3", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf3", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt3", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi4", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf4", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt4", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi5", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf5", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt5", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi6", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf6", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt6", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi7", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf7", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt7", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi8", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf8", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt8", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi9", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf9", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt9", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi10", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf10", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt10", SqlDbType.Bit,1),
                 Database.MakeInParameter("@PF", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@EPF", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@PPF", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@ESI", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@OtRate", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@TdsAmt", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@TdsPer", SqlDbType.Decimal,9),
                 Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)
                };

                // The array is stored only after it is fully built, so the cache never holds a
                // partial list.
                Database.CacheParameters("Insert_Mst_SalaryDetail", p);
            }

            // Every input slot is overwritten on each call, so no value from an earlier call on a
            // cached array reaches the procedure. Slot 62 is left for the procedure to set.
            p[0].Value = EmpId;
            p[1].Value = Add1;
            p[2].Value = Add2;
            p[3].Value = Add3;
            p[4].Value = Add4;
            p[5].Value = Add5;
            p[6].Value = Add6;
            p[7].Value = Add7;
            p[8].Value = Add8;
            p[9].Value = Add9;
            p[10].Value = Add10;
            // The Sub1 to Sub5 arguments fill the @Ded1 to @Ded5 slots at indexes 11 to 15, while
            // FDed1 to FDed5 keep their names at 16 to 20.
            p[11].Value = Sub1;
            p[12].Value = Sub2;
            p[13].Value = Sub3;
            p[14].Value = Sub4;
            p[15].Value = Sub5;
            p[16].Value = FDed1;
            p[17].Value = FDed2;
            p[18].Value = FDed3;
            p[19].Value = FDed4;
            p[20].Value = FDed5;
            // PFNo and ESINO are declared as NVarChar of length 20 and are passed exactly as
            // given, with no trimming or null check here.
            p[21].Value = PFNo;
            p[22].Value = ESINO;
            p[23].Value = IsOvertime;
            // salmod is the only Int among the inputs. It sits between the overtime switch and the
            // thirty per-component flags.
            p[24].Value = salmod;
            // Flags come in Esi, Pf, Ot triples for components 1 to 10, so component n uses
            // indexes 25+3(n-1) to 27+3(n-1). For n = 4 that gives 34, 35 and 36. For n = 10 it
            // gives 52, 53 and 54, ending just before PF at 55.
            p[25].Value = IsEsi1;
            p[26].Value = IsPf1;
            p[27].Value = IsOt1;
            p[28].Value = IsEsi2;
            p[29].Value = IsPf2;
            p[30].Value = IsOt2;
            p[31].Value = IsEsi3;
            p[32].Value = IsPf3;
            p[33].Value = IsOt3;
            p[34].Value = IsEsi4;
            p[35].Value = IsPf4;
            p[36].Value = IsOt4;
            p[37].Value = IsEsi5;
            p[38].Value = IsPf5;
            p[39].Value = IsOt5;
            p[40].Value = IsEsi6;
            p[41].Value = IsPf6;
            p[42].Value = IsOt6;
            p[43].Value = IsEsi7;
            p[44].Value = IsPf7;
            p[45].Value = IsOt7;
            p[46].Value = IsEsi8;
            p[47].Value = IsPf8;
            p[48].Value = IsOt8;
            p[49].Value = IsEsi9;
            p[50].Value = IsPf9;
            p[51].Value = IsOt9;
            p[52].Value = IsEsi10;
            p[53].Value = IsPf10;
            p[54].Value = IsOt10;
            // The last seven inputs are decimals: PF, EPF, PPF and ESI at 55 to 58, then the
            // overtime rate, TDS amount and TDS percentage at 59 to 61.
            p[55].Value = PF;
            p[56].Value = EPF;
            p[57].Value = PPF;
            p[58].Value = ESI;
            p[59].Value = OTRate;
            p[60].Value = TdsAmt;
            p[61].Value = Tdsper;

            // Only the execution and the status read sit inside the try; building and filling the
            // array happen before it.
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_Mst_SalaryDetail", p);
                // The status is read only after ExecuteNonQuery returns, by turning p[62].Value
                // into text and parsing it. A value whose text is not an integer raises
                // FormatException, which the catch below does not wrap.
                return int.Parse(p[62].Value.ToString());
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Only SqlException is converted; the original exception is kept as the inner
                // exception, and the message names the procedure.
                throw new DatabaseException("Error in Insert_Mst_SalaryDetail ", ex);
            }
        }

        /// <summary>
        /// Returns the rows Select_Mst_SalaryDetail yields for one EmpId. It uses the same
        /// fetch-or-build cache step with a single decimal input and no output parameter.
        /// </summary>
        public static System.Data.DataTable SelectMst_SalaryDetail(decimal EmpId)
        {
            SqlParameter[] p = Database.GetCacheParameter("Select_Mst_SalaryDetail");
            if (p == null)
            {
                p = new SqlParameter[] { Database.MakeInParameter("@EmpId", SqlDbType.Decimal, 9) };
                Database.CacheParameters("Select_Mst_SalaryDetail", p);
            }
            // Overwriting index 0 on every call keeps a cached array from carrying the previous
            // employee id into this query.
            p[0].Value = EmpId;
            try
            {
                // The DataTable is returned as ExecuteDataTable produces it, with no row check, so
                // callers must handle an empty result themselves.
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_SalaryDetail", p);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DatabaseException("Error in Select_Mst_SalaryDetail ", ex);
            }
        }


        /// <summary>
        /// Select all Mst_SalaryDetail records from WF_APPLICATION Database
        /// </summary>
        public static DataTable SelectMst_SalaryDetailAll()
        {
            try
            {
                // This procedure takes no parameters, so there is no cache lookup and null is
                // passed in place of an array.
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_SalaryDetail_All", null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DatabaseException("Error in getting Select_Mst_SalaryDetail_All ", ex);
            }
        }


        /// <summary>
        /// Update Mst_SalaryDetail in WF_APPLICATION Database .
        /// </summary>
        public static int UpdateMst_SalaryDetail(decimal EmpId, decimal Add1, decimal Add2, decimal Add3, decimal Add4, decimal Add5, decimal add6, decimal add7, decimal add8, decimal add9, decimal add10, decimal Sub1, decimal Sub2, decimal Sub3, decimal Sub4, decimal Sub5, decimal FDed1, decimal FDed2, decimal FDed3, decimal FDed4, decimal FDed5, String PFNo, String ESINO, Boolean IsOvertime, int salmod, Boolean IsEsi1, Boolean IsPf1, Boolean IsOt1, Boolean IsEsi2, Boolean IsPf2, Boolean IsOt2, Boolean IsEsi3, Boolean IsPf3, Boolean IsOt3, Boolean IsEsi4, Boolean IsPf4, Boolean IsOt4, Boolean IsEsi5, Boolean IsPf5, Boolean IsOt5, Boolean IsEsi6, Boolean IsPf6, Boolean IsOt6, Boolean IsEsi7, Boolean IsPf7, Boolean IsOt7, Boolean IsEsi8, Boolean IsPf8, Boolean IsOt8, Boolean IsEsi9, Boolean IsPf9, Boolean IsOt9, Boolean IsEsi10, Boolean IsPf10, Boolean IsOt10, decimal PF, decimal EPF, decimal PPF, decimal ESI, decimal OtRate, decimal Tdsamt, decimal Tdsper)
        {
            // Update keeps its own cache key, so its array is built and stored separately from the
            // insert array even though both hold 63 entries.
            SqlParameter[] p = Database.GetCacheParameter("Update_Mst_SalaryDetail");

            if (p == null)
            {
                // The layout follows the insert array index for index, so the assignment block
                // below uses the same mapping. Any change here must be echoed in those assignments
                // and in the p[62] read.
                p = new SqlParameter[]{
                Database.MakeInParameter("@EmpId", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition1", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition2", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition3", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition4", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition5", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition6", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition7", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition8", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition9", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Addition10", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Ded1", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Ded2", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Ded3", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Ded4", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@Ded5", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@FDed1", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@FDed2", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@FDed3", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@FDed4", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@FDed5", SqlDbType.Decimal,9),
                Database.MakeInParameter("@PFNo", SqlDbType.NVarChar,20),
                 Database.MakeInParameter("@ESINO", SqlDbType.NVarChar,20),
                Database.MakeInParameter("@IsOvertime", SqlDbType.Bit,1),
                Database.MakeInParameter("@IsDayRate", SqlDbType.Int,3),

                 Database.MakeInParameter("@IsEsi1", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf1", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt1", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi2", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf2", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt2", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi3", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf3", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt3", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi4", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf4", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt4", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi5", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf5", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt5", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi6", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf6", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt6", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi7", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf7", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt7", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi8", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf8", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt8", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi9", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf9", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt9", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsEsi10", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsPf10", SqlDbType.Bit,1),
                 Database.MakeInParameter("@IsOt10", SqlDbType.Bit,1),
                 Database.MakeInParameter("@PF", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@EPF", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@PPF", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@ESI", SqlDbType.Decimal,9),
                 
                 Database.MakeInParameter("@OtRate", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@TdsAmt", SqlDbType.Decimal,9),
                 Database.MakeInParameter("@TdsPer", SqlDbType.Decimal,9),

                 Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)};
                Database.CacheParameters("Update_Mst_SalaryDetail", p);
            }
            // Lower-case add6 to add10 fill indexes 6 to 10 exactly as Add6 to Add10 do in the
            // insert method.
            p[0].Value = EmpId;
            p[1].Value = Add1;
            p[2].Value = Add2;
            p[3].Value = Add3;
            p[4].Value = Add4;
            p[5].Value = Add5;
            p[6].Value = add6;
            p[7].Value = add7;
            p[8].Value = add8;
            p[9].Value = add9;
            p[10].Value = add10;
            p[11].Value = Sub1;
            p[12].Value = Sub2;
            p[13].Value = Sub3;
            p[14].Value = Sub4;
            p[15].Value = Sub5;
            p[16].Value = FDed1;
            p[17].Value = FDed2;
            p[18].Value = FDed3;
            p[19].Value = FDed4;
            p[20].Value = FDed5;
            p[21].Value = PFNo;
            p[22].Value = ESINO;
            p[23].Value = IsOvertime;
            // salmod goes to index 24, the same position it takes in the insert array.
            p[24].Value = salmod;

            // The Esi, Pf, Ot triples follow the same 25+3(n-1) indexing as in insert; for
            // component 7 that is 43, 44 and 45.
            p[25].Value = IsEsi1;
            p[26].Value = IsPf1;
            p[27].Value = IsOt1;
            p[28].Value = IsEsi2;
            p[29].Value = IsPf2;
            p[30].Value = IsOt2;
            p[31].Value = IsEsi3;
            p[32].Value = IsPf3;
            p[33].Value = IsOt3;
            p[34].Value = IsEsi4;
            p[35].Value = IsPf4;
            p[36].Value = IsOt4;
            p[37].Value = IsEsi5;
            p[38].Value = IsPf5;
            p[39].Value = IsOt5;
            p[40].Value = IsEsi6;
            p[41].Value = IsPf6;
            p[42].Value = IsOt6;
            p[43].Value = IsEsi7;
            p[44].Value = IsPf7;
            p[45].Value = IsOt7;
            p[46].Value = IsEsi8;
            p[47].Value = IsPf8;
            p[48].Value = IsOt8;
            p[49].Value = IsEsi9;
            p[50].Value = IsPf9;
            p[51].Value = IsOt9;
            p[52].Value = IsEsi10;
            p[53].Value = IsPf10;
            p[54].Value = IsOt10;
            p[55].Value = PF;
            p[56].Value = EPF;
            p[57].Value = PPF;
            p[58].Value = ESI;
            
            // OtRate, Tdsamt and Tdsper fill 59 to 61, leaving 62 for the status the procedure
            // writes.
            p[59].Value = OtRate;
            p[60].Value = Tdsamt;
            p[61].Value = Tdsper;


            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Mst_SalaryDetail", p);
                // As in insert, the status is parsed from its text after the procedure has run.
                // Non-numeric output therefore surfaces as FormatException instead of
                // DatabaseException.
                return int.Parse(p[62].Value.ToString());
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DatabaseException("Error in Update_Mst_SalaryDetail ", ex);
            }
        }



        /// <summary>
        /// Returns the paid-salary print table for two integer arguments through the same
        /// cached-array pattern, with no output parameter.
        /// </summary>
        public static System.Data.DataTable SelectTran_PaidSalaryDetailPrint(int fYear, int TYear)
        {
            // The cache key carries a trailing 1 and matches the procedure name passed to
            // ExecuteDataTable below, so the two strings must change together.
            SqlParameter[] p = Database.GetCacheParameter("Select_Tran_PaidSalaryDetailPrint1");
            if (p == null)
            {
                p = new SqlParameter[] { Database.MakeInParameter("@MonthNo", SqlDbType.Int, 4),
                    Database.MakeInParameter("@YearNo", SqlDbType.Int, 4)
                };
                Database.CacheParameters("Select_Tran_PaidSalaryDetailPrint1", p);
            }
            // Both slots are reassigned on each call, in array order, so a cached array never
            // keeps the previous pair.
            p[0].Value = fYear;
            p[1].Value = TYear;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Tran_PaidSalaryDetailPrint1", p);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DatabaseException("Error in Select_Tran_PaidSalaryDetailPrint1 ", ex);
            }
        }

        /// <summary>
        /// Runs the TDS report procedure with two integer arguments and returns its rows as a
        /// DataTable, using the same fetch-or-build cache step.
        /// </summary>
        public static System.Data.DataTable Select_TDSReport_Print(int MonthNo, int YearNo)
        {
            SqlParameter[] p = Database.GetCacheParameter("Select_TDSReport_Print");
            if (p == null)
            {
                p = new SqlParameter[] { Database.MakeInParameter("@fYear", SqlDbType.Int, 4),
                    Database.MakeInParameter("@TYear", SqlDbType.Int, 4)
                };
                Database.CacheParameters("Select_TDSReport_Print", p);
            }
            // Values are bound by position, with the first argument filling index 0 and the second
            // filling index 1.
            p[0].Value = MonthNo;
            p[1].Value = YearNo;
            try
            {
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_TDSReport_Print", p);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new DatabaseException("Error in Select_TDSReport_Print ", ex);
            }
        }

        /// <summary>
        /// Deletes paid-salary rows for one month and year and returns the procedure's status code.
        /// </summary>
        public static int DeleteTran_PaidSalaryDetail(int MonthNo, int YearNo)
        {
            SqlParameter[] p = Database.GetCacheParameter("Delete_Tran_PaidSalaryDetail");

            if (p == null)
            {
                // Three entries: the two inputs at 0 and 1 and @STATUS at 2, which is why the
                // result is read from p[2].
                p = new SqlParameter[]{
                  Database.MakeInParameter("@MonthNo", SqlDbType.Int,4),
                    Database.MakeInParameter("@YearNo", SqlDbType.Int,4),
                   Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4)};
                Database.CacheParameters("Delete_Tran_PaidSalaryDetail", p);
            }
            // Both inputs are rewritten on each call, and p[2] is left for the procedure to set.
            p[0].Value = MonthNo;
            p[1].Value = YearNo;
            try
            {
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Delete_Tran_PaidSalaryDetail", p);
                // The status is parsed the same way as in insert and update, so this depends on
                // the procedure writing an integer into @STATUS.
                return int.Parse(p[2].Value.ToString());
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // The message names the procedure, like the other wrappers here, and keeps the
                // SqlException as the inner exception.
                throw new DatabaseException("Error in Delete_Tran_PaidSalaryDetail ", ex);
            }
        }


    }
}
