/*
 * Wires the access-control tiles and custom-report tile to screens, and handles punch logs pushed
 * by the device control. Each log event pads the enroll number to an eight-digit card number and
 * records device, card and time in static Database fields. It then skips the punch if it is
 * already in Tran_MachineRawPunch, or stores it and looks the card up in Mst_Employee. For a known
 * employee it regenerates that day's duty register and recalculates attendance. Every database
 * call branches on Database.dbtype: "MS ACCESS" uses AccessDataBase and
 * RaltaTor.AttendanceProcess_Access; any other value uses Database with the connection string and
 * AttendanceProcess.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class BridelinDashBoardZK : Form
    {
        /// <summary>
        /// Each access tile has a picture and a label, and both are wired to the same displayform
        /// key. Renaming a key means changing both handlers of the pair.
        /// </summary>
        void pictureBox69_Click(object sender, EventArgs e)
        {
            displayform("Uploaduserrights");
        }

        void lbluploaduserrights_Click(object sender, EventArgs e)
        {
            displayform("Uploaduserrights");
        }

        void pictureBox65_Click(object sender, EventArgs e)
        {
            displayform("UploadTimeZone");
        }

        void lblaccesscontrol_Click(object sender, EventArgs e)
        {
            displayform("UploadTimeZone");
        }

        void pictureBox64_Click(object sender, EventArgs e)
        {
            displayform("Dailyaccessactivity");
        }

        void lblaccessactivity_Click(object sender, EventArgs e)
        {
            displayform("Dailyaccessactivity");

        }

        void pictureBox70_Click(object sender, EventArgs e)
        {
            displayform("Dailyaccessreport");
        }

        void lbldailyaccess_Click(object sender, EventArgs e)
        {
            displayform("Dailyaccessreport");
        }

        void pictureBox71_Click(object sender, EventArgs e)
        {
            displayform("Monthlyaccessreport");
        }

        void lblmonthlyaccessreport_Click(object sender, EventArgs e)
        {
            displayform("Monthlyaccessreport");
        }

        /// <summary>
        /// Database.formname is set before the dialog is built, so customReports can read it.
        /// ShowDialog blocks the dashboard until the report window closes. pictureBox101_Click
        /// repeats the same two steps for the hover picture.
        /// </summary>
        private void pictureBox63_Click_1(object sender, System.EventArgs e)
        {
            Database.formname = "Custom Report";
            customReports c = new customReports();
            c.ShowDialog();
        }

        /// <summary>
        /// Hovering pictureBox63 shows pictureBox101, which sits at the same spot, and leaving
        /// pictureBox101 hides it again. The pair gives the tile its hover effect. Both paths set
        /// label16 to white.
        /// </summary>
        private void pictureBox101_MouseLeave(object sender, EventArgs e)
        {
            pictureBox101.Visible = false;
            label16.ForeColor = System.Drawing.Color.White;
        }

        private void pictureBox63_MouseHover(object sender, EventArgs e)
        {
            pictureBox101.Visible = true;
            label16.ForeColor = System.Drawing.Color.White;

        }

        private void pictureBox101_Click(object sender, EventArgs e)
        {
            Database.formname = "Custom Report";
            customReports c = new customReports();
            c.ShowDialog();
        }



        /// <summary>
        /// Left-pads a value with zeros to maxlength characters. Example: "123" with 8 gives 5
        /// zeros and returns "00000123".
        /// </summary>
        public static string sReplicate1(string sVal, int maxlength)
        {
            int len = 0;
            string temp = "";
            string result = "";
            // The pad count uses the untrimmed length, while the trim happens only when the result
            // is built. A value already at or over maxlength gives a count of zero or less, so the
            // loop never runs and the value comes back unpadded.
            len = maxlength - sVal.ToString().Length;

            for (int i = 0; i < len; i++)
            {
                temp = temp + "0";
            }
            result = temp + sVal.ToString().Trim();
            return result;
        }

        /// <summary>
        /// Runs for each plain punch log the device control raises. Its steps match the extended
        /// handler below.
        /// </summary>
        private void axRealSvrOcxTcp1_OnReceiveGLogData(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogDataEvent e)
        {
            // An enroll number of zero or below is ignored with no record and no attendance work.
            if (e.anSEnrollNumber > 0)
            {
                try
                {
                    // The zero-padded number is the card number that both the punch table and
                    // Mst_Employee are matched on, so the padding width must agree with how cards
                    // are stored.
                    string enrollid = sReplicate1(e.anSEnrollNumber.ToString(), 8);
                    string connstr = Database._WF_APPLICATION;
                    string machineno = "0";
                    machineno = e.anDeviceID.ToString();
                    // These static fields hold the latest punch, with its time in day-first form,
                    // and they are written before any database call. They keep that value even
                    // when the punch is later skipped as a duplicate or a query fails.
                    Database.deviceid = machineno;
                    Database.enrollid = enrollid;
                    Database.punchtime = e.anLogDate.ToString("dd-MM-yyyy HH:mm:ss");
                    System.Data.DataTable dtchk = null;
                    // The duplicate check differs by backend. The Access query matches card and
                    // exact time with #-delimited dates. The other query also requires the same
                    // machine number, so the same card and second from two devices counts as two
                    // punches there.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dtchk = AccessDataBase.GetDataTable("Select * from  Tran_MachineRawPunch Where cardno='" + enrollid + "' and punchdatetime= #" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "#");
                    }
                    else
                    {
                        dtchk = Database.ExecuteTextDataTable(connstr, "Select * from  Tran_MachineRawPunch Where cardno='" + enrollid + "' and punchdatetime= '" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "'  and  machineno='" + machineno + "'");
                    }
                    // A row found means the punch is already stored, and nothing more happens for
                    // it.
                    if (dtchk.Rows.Count > 0)
                    {
                    }
                    else
                    {
                        // The Sms_Api table is read only for the non-Access backend. It is passed
                        // whole to CalculateAttendanceFast, and stays null on Access.
                        System.Data.DataTable dtchkenabled = null;
                        if (Database.dbtype == "MS ACCESS")
                        {
                        }
                        else
                        {

                            dtchkenabled = Database.ExecuteTextDataTable(Database.constr, "Select * from  Sms_Api");
                        }
                        string lastupdatetime = "";
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // The Access insert writes machineno unquoted as a number, while the
                            // other backend quotes it. Both mark the punch as not manual with 'N'
                            // and write lastupdatetime into senddata.
                            AccessDataBase.InsertData("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + enrollid.Trim() + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "'," + machineno.Trim() + ",'N','" + lastupdatetime + "')");
                        }
                        else
                        {
                            Database.ExecuteTextDataTable(connstr, "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + enrollid + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','" + machineno + "','N','" + lastupdatetime + "')");
                        }
                        System.Data.DataTable dtemp = null;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            dtemp = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee Where cardno='" + enrollid.Trim() + "'");
                        }
                        else
                        {
                            dtemp = Database.ExecuteTextDataTable(connstr, "Select Empid from  Mst_Employee Where cardno='" + enrollid.Trim() + "'");
                        }
                        // A card with no employee row keeps the stored punch but triggers no
                        // attendance work. With several matching rows, only the first Empid is
                        // used.
                        if (dtemp.Rows.Count > 0)
                        {
                            if (Database.dbtype == "MS ACCESS")
                            {
                                try
                                {
                                    // The punch time is formatted to the minute and parsed back
                                    // with invariant culture, so seconds are dropped. Example:
                                    // 14:05:37 becomes 14:05 on the same date. The same value is
                                    // passed as both range ends, so only that day is processed.
                                    RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(int.Parse(dtemp.Rows[0]["Empid"].ToString()), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), Database._WF_APPLICATION, null, null);
                                }
                                catch (Exception)
                                {

                                }
                                // Register generation and attendance calculation each sit in their
                                // own try. A failure in the first does not stop the second. Shifts
                                // are re-read from mst_shift, ordered by shiftcode, on every
                                // punch.
                                try
                                {
                                    System.Data.DataTable dtshift = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");
                                    RaltaTor.AttendanceProcess_Access.CalculateAttendance(int.Parse(dtemp.Rows[0]["Empid"].ToString()), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), Database._WF_APPLICATION, dtshift);
                                }
                                catch (Exception)
                                {

                                }
                            }
                            else
                            {

                                try
                                {
                                    // The non-Access path takes the same steps through the Fast
                                    // variants, using connstr for the register. Shifts come from
                                    // Database.constr.
                                    AttendanceProcess.GenerateDutyRegisterforMonthFast(int.Parse(dtemp.Rows[0]["Empid"].ToString()), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), connstr);
                                }
                                catch (Exception)
                                {

                                }
                                try
                                {
                                    System.Data.DataTable dtshift = Database.ExecuteTextDataTable(Database.constr, "Select * from mst_shift order by shiftcode");
                                    // The calculation receives the shift table, the Sms_Api table
                                    // and the fixed arguments 1 and null.
                                    AttendanceProcess.CalculateAttendanceFast(int.Parse(dtemp.Rows[0]["Empid"].ToString()), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), connstr, dtshift, dtchkenabled, 1, null);
                                }
                                catch (Exception)
                                {

                                }
                            }

                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Handles the extended log event with the same filter, dedupe, insert and recalculation
        /// steps. The one difference is that the Access duplicate query selects only cardno. Any
        /// change to the plain handler's steps should be made here too.
        /// </summary>
        private void axRealSvrOcxTcp1_OnReceiveGLogDataExtend(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEvent e)
        {
            if (e.anSEnrollNumber > 0)
            {
                try
                {
                    string enrollid = sReplicate1(e.anSEnrollNumber.ToString(), 8);
                    string connstr = Database._WF_APPLICATION;
                    string machineno = "0";
                    machineno = e.anDeviceID.ToString();
                    Database.deviceid = machineno;
                    Database.enrollid = enrollid;
                    Database.punchtime = e.anLogDate.ToString("dd-MM-yyyy HH:mm:ss");

                    System.Data.DataTable dtchk = null;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dtchk = AccessDataBase.GetDataTable("Select cardno  from  Tran_MachineRawPunch Where cardno='" + enrollid + "' and punchdatetime= #" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "#");
                    }
                    else
                    {
                        // Like the plain handler, this query filters by machine as well, unlike
                        // the Access query above.
                        dtchk = Database.ExecuteTextDataTable(connstr, "Select * from  Tran_MachineRawPunch Where cardno='" + enrollid + "' and punchdatetime= '" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "'  and  machineno='" + machineno + "'");
                    }
                    if (dtchk.Rows.Count > 0)
                    {
                    }
                    else
                    {
                        System.Data.DataTable dtchkenabled = null;
                        if (Database.dbtype == "MS ACCESS")
                        {

                        }
                        else
                        {

                            dtchkenabled = Database.ExecuteTextDataTable(Database.constr, "Select * from  Sms_Api");

                        }
                        string lastupdatetime = "";
                        if (Database.dbtype == "MS ACCESS")
                        {

                            // Access again gets the machine number unquoted, and the other backend
                            // gets it quoted.
                            AccessDataBase.InsertData("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + enrollid.Trim() + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "'," + machineno.Trim() + ",'N','" + lastupdatetime + "')");
                        }
                        else
                        {
                            Database.ExecuteTextDataTable(connstr, "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + enrollid + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','" + machineno + "','N','" + lastupdatetime + "')");
                        }

                        System.Data.DataTable dtemp = null;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            dtemp = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee Where cardno='" + enrollid.Trim() + "'");
                        }
                        else
                        {
                            dtemp = Database.ExecuteTextDataTable(connstr, "Select Empid from  Mst_Employee Where cardno='" + enrollid.Trim() + "'");
                        }
                        if (dtemp.Rows.Count > 0)
                        {
                            if (Database.dbtype == "MS ACCESS")
                            {
                                try
                                {
                                    // The minute-truncated punch time again serves as both start
                                    // and end, so only the punch day is regenerated and then
                                    // recalculated.
                                    RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(int.Parse(dtemp.Rows[0]["Empid"].ToString()), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), Database._WF_APPLICATION, null, null);
                                }
                                catch (Exception)
                                {

                                }
                                try
                                {
                                    System.Data.DataTable dtshift = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");
                                    RaltaTor.AttendanceProcess_Access.CalculateAttendance(int.Parse(dtemp.Rows[0]["Empid"].ToString()), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), Database._WF_APPLICATION, dtshift);
                                }
                                catch (Exception)
                                {

                                }
                            }
                            else
                            {

                                try
                                {
                                    AttendanceProcess.GenerateDutyRegisterforMonthFast(int.Parse(dtemp.Rows[0]["Empid"].ToString()), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), connstr);
                                }
                                catch (Exception)
                                {

                                }
                                try
                                {
                                    System.Data.DataTable dtshift = Database.ExecuteTextDataTable(Database.constr, "Select * from mst_shift order by shiftcode");
                                    AttendanceProcess.CalculateAttendanceFast(int.Parse(dtemp.Rows[0]["Empid"].ToString()), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), DateTime.Parse(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), connstr, dtshift, dtchkenabled, 1, null);
                                }
                                catch (Exception)
                                {

                                }
                            }

                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The designer's component container is disposed only on an explicit dispose and only if
        /// it was created. The base Form then releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
