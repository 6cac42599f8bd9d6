/*
 * Receives attendance punches from a device server control and turns each new one into a stored
 * raw punch plus refreshed attendance. For a log with a positive enroll number, the handler builds
 * a card number, copies device, card and time into shared Database fields, and checks
 * Tran_MachineRawPunch for the same punch. An unseen punch is inserted, then the card is matched
 * to an employee in Mst_Employee, whose duty register is generated before attendance is calculated
 * for the punch's minute. Every query and call picks the MS Access path or the other path by
 * Database.dbtype, which must be set before events arrive.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class UBMDashBoardZK : Form
    {
        // Process received device logs
        private void axRealSvrOcxTcp1_OnReceiveGLogDataExtend(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEvent e)
        {
            // Logs with a zero or negative enroll number are ignored outright: nothing is stored
            // and no shared field changes.
            if (e.anSEnrollNumber > 0)
            {
                try
                {
                    // The same card string is used for the duplicate check, the insert and the
                    // employee lookup, so all three match on one value built from the enroll
                    // number and the width 8.
                    string cardno = Database.sReplicate1(e.anSEnrollNumber.ToString(), 8);
                    string connectionstring = Database._WF_APPLICATION;
                    string deviceId = "0";
                    deviceId = e.anDeviceID.ToString();
                    // These shared static fields are set before any database work, so they hold
                    // this punch's values even when a later step throws.
                    Database.deviceid = deviceId;
                    Database.enrollid = cardno;
                    // Stored as day-month-year, while every SQL statement below writes the time as
                    // month/day/year.
                    Database.punchtime = e.anLogDate.ToString("dd-MM-yyyy HH:mm:ss");
                    DataTable dt = null;

                    if (Database.dbtype == "MS ACCESS")
                    {
                        // The Access check matches card and time only, so a punch with the same
                        // card and time from another device counts as already stored; the other
                        // branch also matches machineno.
                        dt = AccessDataBase.GetDataTable("Select cardno  from  Tran_MachineRawPunch Where cardno='" + cardno + "' and punchdatetime= #" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "#");
                    }
                    else
                    {
                        dt = Database.ExecuteTextDataTable(connectionstring, "Select * from  Tran_MachineRawPunch Where cardno='" + cardno + "' and punchdatetime= '" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "'  and  machineno='" + deviceId + "'");
                    }
                    // A found row means the punch is already stored, so a re-sent log is neither
                    // inserted again nor reprocessed.
                    if (dt.Rows.Count > 0)
                    {
                        // already we have downloaded
                    }
                    else
                    {
                        DataTable dtsms = null;

                        if (Database.dbtype == "MS ACCESS")
                        {
                        }
                        else
                        {
                            // Only loaded on the non-Access path; it stays null under Access and
                            // is only passed to CalculateAttendanceFast.
                            dtsms = Database.ExecuteTextDataTable(Database.constr, "Select * from  Sms_Api");
                        }
                        string senddata = "";

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // The Access insert writes machineno unquoted, as a number, while the
                            // other branch quotes it; senddata is always the empty string here.
                            AccessDataBase.InsertData("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + cardno.Trim() + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "'," + deviceId.Trim() + ",'N','" + senddata + "')");
                        }
                        else
                        {
                            Database.ExecuteTextDataTable(connectionstring, "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + cardno + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','" + deviceId + "','N','" + senddata + "')");
                        }
                        DataTable employees = null;

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // The lookup runs after the insert, so a card with no employee still
                            // leaves its raw punch stored.
                            employees = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee Where cardno='" + cardno.Trim() + "'");
                        }
                        else
                        {
                            employees = Database.ExecuteTextDataTable(connectionstring, "Select Empid from  Mst_Employee Where cardno='" + cardno.Trim() + "'");
                        }
                        // When several employees share the card, only the first row's Empid is
                        // processed.
                        if (employees.Rows.Count > 0)
                        {

                            if (Database.dbtype == "MS ACCESS")
                            {
                                try
                                {
                                    // The punch time is formatted to minutes and parsed back with
                                    // the invariant culture, dropping seconds: 14:05:37 becomes
                                    // 14:05:00, used as both range start and end.
                                    RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(int.Parse(employees.Rows[0]["Empid"].ToString()), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), Database._WF_APPLICATION, null, null);
                                }
                                catch (Exception ex)
                                {
                                }
                                // A separate try keeps a failure in duty-register generation from
                                // skipping the attendance calculation, which relies on that
                                // register.
                                try
                                {
                                    // Shifts are passed in shiftcode order to the calculation.
                                    DataTable dtshift = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");
                                    RaltaTor.AttendanceProcess_Access.CalculateAttendance(int.Parse(employees.Rows[0]["Empid"].ToString()), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), Database._WF_APPLICATION, dtshift);
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                            else
                            {
                                try
                                {
                                    // The non-Access path calls the Fast variants with the
                                    // connection string instead of Access helpers.
                                    AttendanceProcess.GenerateDutyRegisterforMonthFast(int.Parse(employees.Rows[0]["Empid"].ToString()), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), connectionstring);
                                }
                                catch (Exception ex)
                                {
                                }
                                try
                                {
                                    // Shifts come through Database.constr, while the punch work
                                    // above uses Database._WF_APPLICATION.
                                    DataTable dtshift = Database.ExecuteTextDataTable(Database.constr, "Select * from mst_shift order by shiftcode");
                                    AttendanceProcess.CalculateAttendanceFast(int.Parse(employees.Rows[0]["Empid"].ToString()), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), connectionstring, dtshift, dtsms, 1, null);
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        // Handle form closing
        private void UBMDashBoardZK_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void setlimit()
        {
            try
            {
                int userlimit = 1;
                int facelimt = 1;
                if (Database.deviceid == "4")
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                    }
                    else
                    {
                    }

                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Components are released only when disposing is true, then the base Form frees its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
