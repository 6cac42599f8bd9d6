/*
 * Data-access wrappers that call stored procedures for monthly salary payout rows, company master
 * records and mail settings. Each write method looks up a SqlParameter array cached under the
 * procedure's name, builds and caches it on first use, fills values by position, runs the
 * procedure and returns the integer the procedure sets in the trailing @STATUS output. Read
 * methods return the procedure's result as a DataTable. The parameter cache in Database is the
 * shared state, and both company insert methods use the same cache key. A SqlException from any
 * call is rethrown as a DatabaseException with the procedure name in the message.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace TelreVo
{
    public partial class BusinessObject
    {
        #region Payout
        public static int InsertTran_PaidSalaryDetail(decimal EmpId, int MonthNo, int YearNo, int MonthDay, decimal Present, decimal Absent, decimal WeeklyOff, decimal Holidays, decimal PaidLeave, decimal PayDays, decimal Addtion1_Rate, decimal Addition2_Rate, decimal Addition3_Rate, decimal Addition4_Rate, decimal Addition5_Rate, decimal Addition6_Rate, decimal Addition7_Rate, decimal Addition8_Rate, decimal Addition9_Rate, decimal Addition10_Rate, decimal Addition1_Paid, decimal Addition2_Paid, decimal Addition3_Paid, decimal Addition4_Paid, decimal Addition5_Paid, decimal Addition6_Paid, decimal Addition7_Paid, decimal Addition8_Paid, decimal Addition9_Paid, decimal Addition10_Paid, decimal Ded1_Rate, decimal Ded2_Rate, decimal Ded3_Rate, decimal Ded4_Rate, decimal Ded5_Rate, decimal Ded1_Ded, decimal Ded2_Ded, decimal Ded3_Ded, decimal Ded4_Ded, decimal Ded5_Ded, decimal FDed1, decimal FDed2, decimal FDed3, decimal FDed4, decimal FDed5, decimal PF_Ded, decimal EPF_Ded, decimal PPF, decimal ESI_Ded, decimal TdsAmountVal, decimal TdsRate, decimal TDsAmt, string OTHours, decimal OTRate, decimal OTAmount, decimal Tota_Earning, decimal Total_Ded, decimal NetPay, string Amtinword)
        {

            // Returns the array cached by an earlier call, or null before the first one. A cached
            // array is the same object on every call, so each call overwrites all its input values
            // before executing.
            SqlParameter[] parms = Database.GetCacheParameter("Insert_Tran_PaidSalaryDetail");
            // First call only: build 59 input parameters and one output parameter, 60 in all, at
            // indices 0 to 59.
            if (parms == null)
            {
                // The position of each entry here fixes the index used in the assignments below
                // and at the return. Inserting an entry anywhere but directly before @STATUS
                // shifts every later index, including the 59 used to read the status. @STATUS must
                // stay last because the return reads it by position.
                parms = new SqlParameter[] { Database.MakeInParameter("@EmpId", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@MonthNo", SqlDbType.Int, 4),
                                      Database.MakeInParameter("@YearNo", SqlDbType.Int, 4),
                                      Database.MakeInParameter("@MonthDay", SqlDbType.Int, 4),
                                      Database.MakeInParameter("@Present", SqlDbType.Decimal, 5),
                                      Database.MakeInParameter("@Absent", SqlDbType.Decimal, 5),
                                      Database.MakeInParameter("@WeeklyOff", SqlDbType.Decimal, 5),
                                      Database.MakeInParameter("@Holidays", SqlDbType.Decimal, 5),
                                      Database.MakeInParameter("@PaidLeave", SqlDbType.Decimal, 5),
                                      Database.MakeInParameter("@PayDays", SqlDbType.Decimal, 5),
                                      Database.MakeInParameter("@Addtion1_Rate", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition2_Rate", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition3_Rate", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition4_Rate", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition5_Rate", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addtion6_Rate", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition7_Rate", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition8_Rate", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition9_Rate", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition10_Rate", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition1_Paid", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition2_Paid", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition3_Paid", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition4_Paid", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition5_Paid", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition6_Paid", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition7_Paid", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition8_Paid", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition9_Paid", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Addition10_Paid", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@PF_Ded", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@EPF_Ded", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@PPF_Ded", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@ESI_Ded", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Ded1_Rate", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Ded2_Rate", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Ded3_Rate", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Ded4_Rate", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Ded5_Rate", SqlDbType.Decimal, 5),
                                      Database.MakeInParameter("@Ded1_Ded", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Ded2_Ded", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Ded3_Ded", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Ded4_Ded", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Ded5_Ded", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@FDed1", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@FDed2", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@FDed3", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@FDed4", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@FDed5", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@TdsAmountVal", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@TdsRate", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@TDsAmt", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@OTHours", SqlDbType.NVarChar, 50),
                                      Database.MakeInParameter("@OTRate", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@OTAmount", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Tota_Earning", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Total_Ded", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@NetPay", SqlDbType.Decimal, 9),
                                      Database.MakeInParameter("@Amtinword", SqlDbType.NVarChar, 500),                                      
                                      Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4) };
                // Cache the parameter set
                Database.CacheParameters("Insert_Tran_PaidSalaryDetail", parms);
            }

            // Assignments follow the array order, not the signature order. For example, parms[30]
            // is @PF_Ded and takes PF_Ded, even though PF_Ded comes after FDed5 in the signature.
            parms[0].Value = EmpId;
            parms[1].Value = MonthNo;
            parms[2].Value = YearNo;
            parms[3].Value = MonthDay;
            parms[4].Value = Present;
            parms[5].Value = Absent;
            parms[6].Value = WeeklyOff;
            parms[7].Value = Holidays;
            parms[8].Value = PaidLeave;
            parms[9].Value = PayDays;
            // Indices 10 to 19 take the ten addition rates and indices 20 to 29 take the ten paid
            // amounts, in the same 1-to-10 order.
            parms[10].Value = Addtion1_Rate;
            parms[11].Value = Addition2_Rate;
            parms[12].Value = Addition3_Rate;
            parms[13].Value = Addition4_Rate;
            parms[14].Value = Addition5_Rate;
            parms[15].Value = Addition6_Rate;
            parms[16].Value = Addition7_Rate;
            parms[17].Value = Addition8_Rate;
            parms[18].Value = Addition9_Rate;
            parms[19].Value = Addition10_Rate;
            parms[20].Value = Addition1_Paid;
            parms[21].Value = Addition2_Paid;
            parms[22].Value = Addition3_Paid;
            parms[23].Value = Addition4_Paid;
            parms[24].Value = Addition5_Paid;
            parms[25].Value = Addition6_Paid;
            parms[26].Value = Addition7_Paid;
            parms[27].Value = Addition8_Paid;
            parms[28].Value = Addition9_Paid;
            parms[29].Value = Addition10_Paid;
            // Indices 30 to 33 hold PF, EPF, PPF and ESI deductions. They sit before the Ded rates
            // in the array, so their values must be placed here and not after index 48.
            parms[30].Value = PF_Ded;
            parms[31].Value = EPF_Ded;
            // The argument named PPF, without the _Ded suffix, is the value sent as @PPF_Ded.
            parms[32].Value = PPF;
            parms[33].Value = ESI_Ded;
            // Five deduction rates fill 34–38, five deduction amounts fill 39–43 and five FDed
            // values fill 44–48. Each group runs 1 to 5 in order.
            parms[34].Value = Ded1_Rate;
            parms[35].Value = Ded2_Rate;
            parms[36].Value = Ded3_Rate;
            parms[37].Value = Ded4_Rate;
            parms[38].Value = Ded5_Rate;
            parms[39].Value = Ded1_Ded;
            parms[40].Value = Ded2_Ded;
            parms[41].Value = Ded3_Ded;
            parms[42].Value = Ded4_Ded;
            parms[43].Value = Ded5_Ded;
            parms[44].Value = FDed1;
            parms[45].Value = FDed2;
            parms[46].Value = FDed3;
            parms[47].Value = FDed4;
            parms[48].Value = FDed5;
            // The three TDS values take 49 to 51 in the same order as the @TdsAmountVal, @TdsRate
            // and @TDsAmt entries.
            parms[49].Value = TdsAmountVal;
            parms[50].Value = TdsRate;
            parms[51].Value = TDsAmt;
            // OTHours is the one text value among the overtime fields and goes into an NVarChar
            // parameter. OTRate and OTAmount stay decimal.
            parms[52].Value = OTHours;
            parms[53].Value = OTRate;
            parms[54].Value = OTAmount;
            // Totals are stored exactly as given, and this method does not check them against each
            // other. If earnings are 25000 and deductions 3000, the caller itself must pass 22000
            // as NetPay.
            parms[55].Value = Tota_Earning;
            parms[56].Value = Total_Ded;
            parms[57].Value = NetPay;
            // Amtinword at 58 is the last input. Index 59 is left unset because it is the output
            // that the procedure fills.
            parms[58].Value = Amtinword;

            // Only SqlException is caught below. Any other exception, including one raised while
            // parsing the status, reaches the caller unwrapped.
            try
            {
                // Runs the procedure with the Database._WF_APPLICATION connection argument. When
                // the call returns, the output parameter holds whatever the procedure assigned to
                // @STATUS.
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_Tran_PaidSalaryDetail", parms);
                // The status is read by converting Value to text and parsing it, so a status of 1
                // becomes "1" and then 1. A null Value makes ToString throw, and non-numeric text
                // makes int.Parse throw FormatException. The meaning of each status code comes
                // from the procedure.
                return int.Parse(parms[59].Value.ToString());
            }
            catch (SqlException Ex)
            {

                // The original SqlException is kept as the inner exception, so the server's error
                // details stay available to the caller.
                throw new DatabaseException("Error in Insert_Tran_PaidSalaryDetail ", Ex);
            }
        }

        /// <summary>
        /// Returns the procedure's full result with no filter arguments. Compare
        /// SelectMst_SalaryDetailForProcess, which narrows by employee and period.
        /// </summary>
        public static DataTable SelectMst_SalaryDetailForProcessAll()
        {
            // Only SqlException is converted to DatabaseException. Other exceptions from the
            // helper propagate as they are.
            try
            {
                // Passing null instead of a parameter array runs the procedure with no arguments
                // and skips the cache entirely.
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_SalaryDetailforProcessAll", null);
            }
            catch (SqlException Ex)
            {
                // The message carries the procedure name so a wrapped failure can be traced to
                // this call.
                throw new DatabaseException("Error in getting Select_Mst_SalaryDetailforProcessAll ", Ex);
            }
        }

        /// <summary>
        /// Returns the procedure's rows for one employee, month and year, using the same three keys
        /// InsertTran_PaidSalaryDetail writes at indices 0–2.
        /// </summary>
        public static DataTable SelectMst_SalaryDetailForProcess(decimal EmpId, int MonthNo, int YearNo)
        {
            // Cached separately under this procedure's own name, so it never shares an array with
            // the insert above.
            SqlParameter[] parms = Database.GetCacheParameter("Select_Mst_SalaryDetailforProcess");
            // Built once per cache lifetime. Afterwards the cached three-entry array is reused.
            if (parms == null)
            {
                // Three inputs and no output. The indices 0 to 2 below depend on this order.
                parms = new SqlParameter[] { Database.MakeInParameter("@EmpId", SqlDbType.Decimal, 9), Database.MakeInParameter("@MonthNo", SqlDbType.Int, 4), Database.MakeInParameter("@YearNo", SqlDbType.Int, 4) };

                // Cache the parameter set
                Database.CacheParameters("Select_Mst_SalaryDetailforProcess", parms);
            }

            // The values are overwritten on every call because the cached array is shared between
            // calls.
            parms[0].Value = EmpId;
            parms[1].Value = MonthNo;
            parms[2].Value = YearNo;

            // Only SqlException is wrapped here. Other exceptions from the helper propagate
            // unchanged.
            try
            {
                // The DataTable is returned as produced by the helper. Whether it is empty or
                // holds several rows for the given keys depends on the procedure.
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_SalaryDetailforProcess", parms);
            }
            catch (SqlException Ex)
            {
                // Rethrows with the procedure name and keeps the SqlException as the inner
                // exception.
                throw new DatabaseException("Error in Select_Mst_SalaryDetailforProcess ", Ex);
            }
        }


        #endregion 

        #region Company
        public static int InsertMst_Company(string CompanyName, string Description, string Address, string PhoneNo, string EmailId, string Vat_No, string Pf_No, string Tan_No, string Reg_No, string Esi_No, string Pan_No, decimal PF, decimal FPF, decimal ESI,
           string Addition1, string Addition2, string Addition3, string Addition4, string Addition5, string Addition6, string Addition7, string Addition8, string Addition9, string Addition10,
           string Ded1, string Ded2, string Ded3, string Ded4, string Ded5, string FDed1, string FDed2, string FDed3, string FDed4, string FDed5,decimal PPF)
        {

            // The key "Insert_Mst_Company" is also used by InsertMst_Company_Android, so whichever
            // method runs first builds the array that both then reuse.
            SqlParameter[] parms = Database.GetCacheParameter("Insert_Mst_Company");
            // First call only: 35 inputs plus the @STATUS output, 36 entries at indices 0 to 35.
            if (parms == null)
            {
                // @PPF comes after @FDed5 and directly before @STATUS. Adding a parameter before
                // @STATUS moves the status index away from the 35 read at the return.
                parms = new SqlParameter[] { Database.MakeInParameter("@CompanyName", SqlDbType.NVarChar, 100),
                                      Database.MakeInParameter("@Description", SqlDbType.NVarChar, 150),
                                      Database.MakeInParameter("@Address", SqlDbType.NVarChar, 250),
                                      Database.MakeInParameter("@PhoneNo", SqlDbType.NVarChar, 50),
                                      Database.MakeInParameter("@EmailId", SqlDbType.NVarChar, 50),
                                      Database.MakeInParameter("@Vat_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@Pf_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@Tan_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@Reg_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@Esi_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@Pan_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@PF", SqlDbType.Decimal, 5),
                                      Database.MakeInParameter("@FPF", SqlDbType.Decimal, 5),
                                      Database.MakeInParameter("@ESI", SqlDbType.Decimal, 5),

                                      Database.MakeInParameter("@Addition1", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition2", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition3", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition4", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition5", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition6", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition7", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition8", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition9", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition10", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Ded1", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Ded2", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Ded3", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Ded4", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Ded5", SqlDbType.NVarChar, 30),
                                           Database.MakeInParameter("@FDed1", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@FDed2", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@FDed3", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@FDed4", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@FDed5", SqlDbType.NVarChar, 30),
                                           Database.MakeInParameter("@PPF", SqlDbType.Decimal, 5),
                                      Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4) };
                // Cache the parameter set
                Database.CacheParameters("Insert_Mst_Company", parms);
            }

            // Values are placed by index in the same order as the array. Here that order also
            // matches the signature.
            parms[0].Value = CompanyName;
            parms[1].Value = Description;
            parms[2].Value = Address;
            parms[3].Value = PhoneNo;
            parms[4].Value = EmailId;
            parms[5].Value = Vat_No;
            parms[6].Value = Pf_No;
            parms[7].Value = Tan_No;
            parms[8].Value = Reg_No;
            parms[9].Value = Esi_No;
            parms[10].Value = Pan_No;
            // The three decimal rates PF, FPF and ESI go to 11–13. Everything before them is text.
            parms[11].Value = PF;
            parms[12].Value = FPF;
            parms[13].Value = ESI;
            // Addition1–10 fill 14–23, Ded1–5 fill 24–28 and FDed1–5 fill 29–33.
            parms[14].Value = Addition1;
            parms[15].Value = Addition2;
            parms[16].Value = Addition3;
            parms[17].Value = Addition4;
            parms[18].Value = Addition5;
            parms[19].Value = Addition6;
            parms[20].Value = Addition7;
            parms[21].Value = Addition8;
            parms[22].Value = Addition9;
            parms[23].Value = Addition10;
            parms[24].Value = Ded1;
            parms[25].Value = Ded2;
            parms[26].Value = Ded3;
            parms[27].Value = Ded4;
            parms[28].Value = Ded5;
            parms[29].Value = FDed1;
            parms[30].Value = FDed2;
            parms[31].Value = FDed3;
            parms[32].Value = FDed4;
            parms[33].Value = FDed5;
            // PPF goes to 34, the last input, leaving 35 for the output.
            parms[34].Value = PPF;
            // Only SqlException is caught. A failure while parsing the status escapes unwrapped.
            try
            {
                // Uses the Database._WF_APPLICATION connection argument, unlike the Android
                // variant, which takes its connection from the caller.
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Insert_Mst_Company", parms);
                // @STATUS is read from index 35, one past the last input. A null or non-numeric
                // value throws instead of returning.
                return int.Parse(parms[35].Value.ToString());
            }
            catch (SqlException Ex)
            {

                // Wraps the SqlException with the procedure name as the message.
                throw new DatabaseException("Error in Insert_Mst_Company ", Ex);
            }
        }


        /// <summary>
        /// Does the same insert as InsertMst_Company with identical parameters and values. The only
        /// difference is that the connection argument comes from constr, so the caller picks which
        /// database receives the record.
        /// </summary>
        public static int InsertMst_Company_Android(string constr, string CompanyName, string Description, string Address, string PhoneNo, string EmailId, string Vat_No, string Pf_No, string Tan_No, string Reg_No, string Esi_No, string Pan_No, decimal PF, decimal FPF, decimal ESI,
           string Addition1, string Addition2, string Addition3, string Addition4, string Addition5, string Addition6, string Addition7, string Addition8, string Addition9, string Addition10,
           string Ded1, string Ded2, string Ded3, string Ded4, string Ded5, string FDed1, string FDed2, string FDed3, string FDed4, string FDed5, decimal PPF)
        {

            // Shares the cache key with InsertMst_Company. Because either method may find the
            // array the other built, the two parameter lists must stay identical entry for entry.
            // The connection is passed at execution, and SqlParameter objects carry no connection,
            // so sharing the array does not tie it to one database.
            SqlParameter[] parms = Database.GetCacheParameter("Insert_Mst_Company");
            // This array is built only if neither company insert method has run since the cache
            // was empty.
            if (parms == null)
            {
                // Must mirror the list in InsertMst_Company exactly. A difference in order or
                // count would put values into the wrong parameters whenever the other method's
                // array is the cached one.
                parms = new SqlParameter[] { Database.MakeInParameter("@CompanyName", SqlDbType.NVarChar, 100),
                                      Database.MakeInParameter("@Description", SqlDbType.NVarChar, 150),
                                      Database.MakeInParameter("@Address", SqlDbType.NVarChar, 250),
                                      Database.MakeInParameter("@PhoneNo", SqlDbType.NVarChar, 50),
                                      Database.MakeInParameter("@EmailId", SqlDbType.NVarChar, 50),
                                      Database.MakeInParameter("@Vat_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@Pf_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@Tan_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@Reg_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@Esi_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@Pan_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@PF", SqlDbType.Decimal, 5),
                                      Database.MakeInParameter("@FPF", SqlDbType.Decimal, 5),
                                      Database.MakeInParameter("@ESI", SqlDbType.Decimal, 5),

                                      Database.MakeInParameter("@Addition1", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition2", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition3", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition4", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition5", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition6", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition7", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition8", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition9", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition10", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Ded1", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Ded2", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Ded3", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Ded4", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Ded5", SqlDbType.NVarChar, 30),
                                           Database.MakeInParameter("@FDed1", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@FDed2", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@FDed3", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@FDed4", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@FDed5", SqlDbType.NVarChar, 30),
                                           Database.MakeInParameter("@PPF", SqlDbType.Decimal, 5),
                                      Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4) };
                // Cache the parameter set
                Database.CacheParameters("Insert_Mst_Company", parms);
            }

            // Uses the same index layout as InsertMst_Company: text values at 0–10, rates at
            // 11–13, the twenty text heads at 14–33 and PPF at 34.
            parms[0].Value = CompanyName;
            parms[1].Value = Description;
            parms[2].Value = Address;
            parms[3].Value = PhoneNo;
            parms[4].Value = EmailId;
            parms[5].Value = Vat_No;
            parms[6].Value = Pf_No;
            parms[7].Value = Tan_No;
            parms[8].Value = Reg_No;
            parms[9].Value = Esi_No;
            parms[10].Value = Pan_No;
            parms[11].Value = PF;
            parms[12].Value = FPF;
            parms[13].Value = ESI;
            parms[14].Value = Addition1;
            parms[15].Value = Addition2;
            parms[16].Value = Addition3;
            parms[17].Value = Addition4;
            parms[18].Value = Addition5;
            parms[19].Value = Addition6;
            parms[20].Value = Addition7;
            parms[21].Value = Addition8;
            parms[22].Value = Addition9;
            parms[23].Value = Addition10;
            parms[24].Value = Ded1;
            parms[25].Value = Ded2;
            parms[26].Value = Ded3;
            parms[27].Value = Ded4;
            parms[28].Value = Ded5;
            parms[29].Value = FDed1;
            parms[30].Value = FDed2;
            parms[31].Value = FDed3;
            parms[32].Value = FDed4;
            parms[33].Value = FDed5;
            // PPF at 34 is the last input, as in the other insert.
            parms[34].Value = PPF;
            // Only SqlException is wrapped. Other exceptions, such as from status parsing, pass
            // through.
            try
            {
                // Executes against the caller-supplied constr instead of Database._WF_APPLICATION.
                // Everything else matches InsertMst_Company.
                Database.ExecuteNonQuery(constr, "Insert_Mst_Company", parms);
                // Reads the status from index 35, the same position as in InsertMst_Company.
                return int.Parse(parms[35].Value.ToString());
            }
            catch (SqlException Ex)
            {

                // Uses the same message as InsertMst_Company, so the text alone does not say which
                // of the two wrappers failed.
                throw new DatabaseException("Error in Insert_Mst_Company ", Ex);
            }
        }


        public static int UpdateMst_Company(string CompanyName, string Description, string Address, string PhoneNo, string EmailId, string Vat_No, string Pf_No, string Tan_No, string Reg_No, string Esi_No, string Pan_No, decimal PF, decimal FPF, decimal ESI,
           string Addition1, string Addition2, string Addition3, string Addition4, string Addition5, string Addition6, string Addition7, string Addition8, string Addition9, string Addition10,
           string Ded1, string Ded2, string Ded3, string Ded4, string Ded5, string FDed1, string FDed2, string FDed3, string FDed4, string FDed5, int CompanyId,decimal PPF)
        {

            // Has its own cache key, so its 37-entry array never collides with the 36-entry insert
            // array.
            SqlParameter[] parms = Database.GetCacheParameter("Update_Mst_Company");
            // First call only: 36 inputs plus the output.
            if (parms == null)
            {
                // Same layout as the insert list, except that @CompanyId comes before @PPF, and
                // @STATUS stays last.
                parms = new SqlParameter[] { Database.MakeInParameter("@CompanyName", SqlDbType.NVarChar, 100),
                                      Database.MakeInParameter("@Description", SqlDbType.NVarChar, 150),
                                      Database.MakeInParameter("@Address", SqlDbType.NVarChar, 250),
                                      Database.MakeInParameter("@PhoneNo", SqlDbType.NVarChar, 50),
                                      Database.MakeInParameter("@EmailId", SqlDbType.NVarChar, 50),
                                      Database.MakeInParameter("@Vat_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@Pf_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@Tan_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@Reg_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@Esi_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@Pan_No", SqlDbType.NVarChar, 20),
                                      Database.MakeInParameter("@PF", SqlDbType.Decimal, 5),
                                      Database.MakeInParameter("@FPF", SqlDbType.Decimal, 5),
                                      Database.MakeInParameter("@ESI", SqlDbType.Decimal, 5),

                                      Database.MakeInParameter("@Addition1", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition2", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition3", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition4", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition5", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition6", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition7", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition8", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition9", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Addition10", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Ded1", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Ded2", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Ded3", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Ded4", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@Ded5", SqlDbType.NVarChar, 30),
                                           Database.MakeInParameter("@FDed1", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@FDed2", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@FDed3", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@FDed4", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@FDed5", SqlDbType.NVarChar, 30),
                                          Database.MakeInParameter("@CompanyId", SqlDbType.Int, 4),
                                          Database.MakeInParameter("@PPF", SqlDbType.Decimal, 5),
                                      Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4) };
                // Cache the parameter set
                Database.CacheParameters("Update_Mst_Company", parms);
            }

            // Values are placed positionally. Indices 0–33 match the insert methods exactly.
            parms[0].Value = CompanyName;
            parms[1].Value = Description;
            parms[2].Value = Address;
            parms[3].Value = PhoneNo;
            parms[4].Value = EmailId;
            parms[5].Value = Vat_No;
            parms[6].Value = Pf_No;
            parms[7].Value = Tan_No;
            parms[8].Value = Reg_No;
            parms[9].Value = Esi_No;
            parms[10].Value = Pan_No;
            parms[11].Value = PF;
            parms[12].Value = FPF;
            parms[13].Value = ESI;
            parms[14].Value = Addition1;
            parms[15].Value = Addition2;
            parms[16].Value = Addition3;
            parms[17].Value = Addition4;
            parms[18].Value = Addition5;
            parms[19].Value = Addition6;
            parms[20].Value = Addition7;
            parms[21].Value = Addition8;
            parms[22].Value = Addition9;
            parms[23].Value = Addition10;
            parms[24].Value = Ded1;
            parms[25].Value = Ded2;
            parms[26].Value = Ded3;
            parms[27].Value = Ded4;
            parms[28].Value = Ded5;
            parms[29].Value = FDed1;
            parms[30].Value = FDed2;
            parms[31].Value = FDed3;
            parms[32].Value = FDed4;
            parms[33].Value = FDed5;
            // CompanyId at 34 and PPF at 35 follow the array order. Swapping these two lines would
            // send the id into @PPF and the rate into @CompanyId.
            parms[34].Value = CompanyId;
            parms[35].Value = PPF;
            // Only SqlException is converted. A bad status value throws its own exception type.
            try
            {
                // Runs the update on the Database._WF_APPLICATION connection argument.
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Mst_Company", parms);
                // The status is at 36 because of the extra CompanyId input before it.
                return int.Parse(parms[36].Value.ToString());
            }
            catch (SqlException Ex)
            {

                // Wraps with the procedure name and keeps the SqlException as the inner exception.
                throw new DatabaseException("Error in Update_Mst_Company ", Ex);
            }
        }

        #endregion

        #region Email
        /// <summary>
        /// Returns the stored mail settings with no arguments. Update_Email_Config below is the
        /// method that writes them.
        /// </summary>
        public static DataTable Select_Mst_Email()
        {
            // Only SqlException is wrapped here.
            try
            {
                // A null parameter array means the procedure runs without arguments and nothing is
                // cached.
                return Database.ExecuteDataTable(Database._WF_APPLICATION, "Select_Mst_Email", null);
            }
            catch (SqlException Ex)
            {
                // The message names the procedure so failures are traceable.
                throw new DatabaseException("Error in getting Select_Mst_Email ", Ex);
            }
        }

        public static int Update_Email_Config(string uname, string pwd, string faddress, string smptadd, string port, string ssl,string toaddress)
        {

            // Cached under its own procedure name, like the other write methods.
            SqlParameter[] parms = Database.GetCacheParameter("Update_Email_Config");
            // First call only: seven inputs plus the output, eight entries at indices 0 to 7.
            if (parms == null)
            {
                // The order here must match the assignments below. @STATUS stays last so that
                // index 7 reads it.
                parms = new SqlParameter[] { Database.MakeInParameter("@Uname", SqlDbType.NVarChar, 80),
                                      Database.MakeInParameter("@pwd", SqlDbType.NVarChar, 30),
                                      Database.MakeInParameter("@FAddress", SqlDbType.NVarChar, 80),
                                      Database.MakeInParameter("@smtpAddress", SqlDbType.NVarChar, 80),
                                      Database.MakeInParameter("@port", SqlDbType.NVarChar, 8),
                                      Database.MakeInParameter("@Ssl", SqlDbType.NVarChar, 5),
                                      Database.MakeInParameter("@ToAddress", SqlDbType.NVarChar, 80),
                                      Database.MakeOutParameter("@STATUS", SqlDbType.Int, 4) };
                // Cache the parameter set
                Database.CacheParameters("Update_Email_Config", parms);
            }

            // Positional fill. Each call overwrites the values left in the shared cached array by
            // the previous call.
            parms[0].Value = uname;
            parms[1].Value = pwd;
            parms[2].Value = faddress;
            // smptadd goes into the parameter named @smtpAddress at index 3.
            parms[3].Value = smptadd;
            parms[4].Value = port;
            // ssl is stored as text in an NVarChar parameter, not as a bit or boolean.
            parms[5].Value = ssl;
            parms[6].Value = toaddress;

            // Only SqlException is caught. Exceptions from parsing the status escape unwrapped.
            try
            {
                // Runs the update on the Database._WF_APPLICATION connection argument, after which
                // the output holds the procedure's status.
                Database.ExecuteNonQuery(Database._WF_APPLICATION, "Update_Email_Config", parms);
                // Reads @STATUS from index 7. A null or non-numeric value throws here instead of
                // returning a code.
                return int.Parse(parms[7].Value.ToString());
            }
            catch (SqlException Ex)
            {

                // Rethrows as DatabaseException with the procedure name and the original
                // SqlException as the inner exception.
                throw new DatabaseException("Error in Update_Email_Config ", Ex);
            }
        }

        #endregion
    }
}
