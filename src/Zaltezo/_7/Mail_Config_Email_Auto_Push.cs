/*
 * Reads the mail configuration table from the database type the application is set to and, if the
 * first row is active, starts the daily and/or monthly report routines with that row's start date
 * and mail settings. Before its call, the daily path sets shared static fields for the report name
 * and date range. Any exception is caught and dropped, so the method ends silently.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Management;
using MySql.Data.MySqlClient;

namespace Zaltezo._7
{
    public partial class Mail_Config : System.Windows.Forms.Form
    {
        public static void Email_Auto_Push()
        {
            try
            {
                DataTable dt = null;
                // Only the exact text "MS ACCESS" picks the Access query; any other value goes to
                // the server query.
                if (Database.dbtype == "MS ACCESS")
                {
                    try
                    {
                        dt = AccessDataBase.GetDataTable(" SELECT * FROM MailConfig_TableName ");
                    }
                    catch (Exception ex)
                    {

                    }
                }
                else
                {
                    try
                    {
                        dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " SELECT * FROM MailConfig_TableName ");
                    }
                    catch (Exception ex)
                    {

                    }
                }
                // If the query failed, dt is still null, so this test is false; an empty table is
                // skipped the same way.
                if (dt?.Rows.Count > 0)
                {
                    // Any value other than exactly "False" counts as active, including an empty
                    // string from a DBNull.
                    bool isActive = (dt.Rows[0]["IsActive"].ToString() == "False" ? false : true);
                    if(isActive)
                    {
                        // Convert.ToDateTime uses the current culture; if parsing fails, the outer
                        // catch skips both reports.
                        DateTime fromDT = Convert.ToDateTime(dt.Rows[0]["StartDate"].ToString().Trim());
                        // Unlike IsActive, these flags are on only when the trimmed text is
                        // exactly "True".
                        bool dailyCheck = (dt.Rows[0]["DailyCheck"].ToString().Trim() == "True" ? true : false);
                        bool monthlyCheck = (dt.Rows[0]["MonthlyCheck"].ToString().Trim() == "True" ? true : false);
                        if (dailyCheck)
                        {
                            GlobalVariable.ReportName = "Dailyperfomence";
                            DateTime reportDate = fromDT.Date;
                            DateTime dt1 = fromDT.Date;
                            // Both bounds get the same yyyy-MM-dd day, so the range covers a
                            // single day; .Date drops the time.
                            Database.rptfrdt = reportDate.ToString("yyyy-MM-dd");
                            Database.rpttodt = reportDate.ToString("yyyy-MM-dd");
                            lnkGeneratePDF_Click_1(dt.Rows[0]["EmailAddress"].ToString().Trim(), dt.Rows[0]["EamilPassword"].ToString().Trim(), dt.Rows[0]["SmtpName"].ToString().Trim(), dt.Rows[0]["PortNo"].ToString().Trim());
                        }

                        // The checks are independent: if both are true, the daily call runs first,
                        // then the monthly one.
                        if (monthlyCheck)
                        {
                            optperfomence_Click_1(fromDT, dt.Rows[0]["EmailAddress"].ToString().Trim(), dt.Rows[0]["EamilPassword"].ToString().Trim(), dt.Rows[0]["SmtpName"].ToString().Trim(), dt.Rows[0]["PortNo"].ToString().Trim());
                        }
                    }
                } 
            }
            catch(Exception ex)
            {

            }
        }


    }

        
}
