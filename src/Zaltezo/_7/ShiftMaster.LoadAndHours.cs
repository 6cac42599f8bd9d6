/*
 * Backs the shift master form: binding its lists and grid on load, refilling the grid, and working
 * out hours for a shift and its two breaks. Every query branches on Database.dbtype: "MS ACCESS"
 * goes through AccessDataBase.GetDataTable, and any other value goes through
 * Database.ExecuteTextDataTable with Database.constr. The grid is filled by BindGridView, the
 * select-all box and the search box, all with the same four columns and ShiftId hidden. Each begin
 * or end time box recomputes its paired hours box as hh:mm whenever its text changes, wrapping
 * past midnight when the end is earlier than the start.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace Zaltezo._7
{
    public partial class ShiftMaster : Form
    {
        /// <summary>
        /// Unlocks the shift, break, week-off, overtime and flag controls for editing, including
        /// the break 1 and break 2 time boxes whatever their break boxes show;
        /// checkBox_AbsentOnSinglePunch is the one control here that is set disabled.
        /// </summary>
        private void EnableData()
        {
            txtShiftName.Enabled = true;
            txtShiftCode.Enabled = true;

            txtStartTimee.Enabled = true;
            txtEndTimee.Enabled = true;
            txtShiftHours.Enabled = true;

            txtBegin1Time.Enabled = true;
            txtEnd1Time.Enabled = true;
            txtHrs1.Enabled = true;

            txtBegin2Time.Enabled = true;
            txtEnd2Time.Enabled = true;
            txtHrs2.Enabled = true;
            txtShiftName.Enabled = true;
            txtShiftName.Enabled = true;

            txtRemoveDuplicatePunch.Enabled = true;
            txtMaxEarlyHrsAllow.Enabled = true;
            txtOverTimeAllow.Enabled = true;
            txtNoOfPresentForWeek.Enabled = true;

            checkBox_1stWeekOff.Enabled = true;
            checkBox_2ndWeekOff.Enabled = true;
            checkBox_3rdWeekOff.Enabled = true;
            checkBox_4thWeekOff.Enabled = true;
            checkBox_5thWeekOff.Enabled = true;

            cb_FirstWeekOff.Enabled = true;
            cb_SecondWeekOff.Enabled = true;
            cb_SecondWeekOffType.Enabled = true;

            cb_HalfDayShift.Enabled = true;

            checkBox_AAA.Enabled = true;
            checkBox_L_WO_L.Enabled = true;

            checkBox_AbsentOnSinglePunch.Enabled = false;

            rb_OTCal1.Enabled = true;
            rb_OTCal2.Enabled = true;
            rb_OTCal3.Enabled = true;
        }
        /// <summary>
        /// Clears the shared Database.formname, closes the form, and then sets Database.index back
        /// to 0; the reset still runs after Close because it sits in the same handler.
        /// </summary>
        private void btnClose_Click_1(object sender, EventArgs e)
        {
            Database.formname = "";
            Close();
            Database.index = 0;
        }
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("sdsf");
        }

        private void panel14_Paint(object sender, PaintEventArgs e)
        {

        }

        private void txtHrs2_TextChanged(object sender, EventArgs e)
        {

        }

        private void gv_ShiftDetails_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Recomputes txtShiftHours from txtStartTimee and txtEndTimee; the break handlers below
        /// repeat the same arithmetic for txtHrs1 and txtHrs2.
        /// </summary>
        private void txtStartTimee_TextChanged(object sender, EventArgs e)
        {
            // TextChanged fires on every keystroke, so half-typed or empty times fail to parse;
            // the empty catch swallows that and leaves the hours box as it was until both boxes
            // hold a full time.
            try
            {
                TimeSpan duration;
                TimeSpan ts2 = TimeSpan.Parse("23:58:59");
                TimeSpan start = TimeSpan.Parse(txtStartTimee.Text);
                TimeSpan end = TimeSpan.Parse(txtEndTimee.Text);
                // An end earlier than the start is taken as a shift that crosses midnight.
                if (end < start) //night shift
                {
                    // 23:58:59 plus the 00:01:01 added below makes 24:00:00, so this branch gives
                    // 24h minus start plus end; for 22:00 to 06:00 it is 01:58:59, then 07:58:59,
                    // then 08:00:00.
                    ts2 = ts2.Subtract(start);
                    duration = ts2.Add(end);
                    duration = duration.Add(TimeSpan.Parse("00:01:01"));
                    txtShiftHours.Text = duration.ToString();
                    var shiftH = txtShiftHours.Text;
                    // TimeSpan.ToString gives hh:mm:ss here, so dropping the last three characters
                    // removes ":ss", turning 08:00:00 into 08:00.
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    txtShiftHours.Text = shiftH;
                }
                else
                {
                    // A same-day span is a plain subtraction: 09:00 to 17:30 gives 08:30:00, cut
                    // to 08:30; equal start and end give 00:00.
                    duration = end.Subtract(start);
                    txtShiftHours.Text = duration.ToString();
                    var shiftH = txtShiftHours.Text;
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    txtShiftHours.Text = shiftH;
                }
            }
            catch (Exception)
            {  
            }
        }

        /// <summary>
        /// Recomputes txtHrs1 from txtBegin1Time and txtEnd1Time, wrapping past midnight and
        /// cutting seconds exactly as the shift hours are worked out above.
        /// </summary>
        private void txtEnd1Time_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TimeSpan duration;
                TimeSpan ts2 = TimeSpan.Parse("23:58:59");
                TimeSpan start = TimeSpan.Parse(txtBegin1Time.Text);
                TimeSpan end = TimeSpan.Parse(txtEnd1Time.Text);
                if (end < start) //night shift
                {
                    ts2 = ts2.Subtract(start);
                    duration = ts2.Add(end);
                    duration = duration.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs1.Text = duration.ToString();
                    var shiftH = txtHrs1.Text;
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    txtHrs1.Text = shiftH;
                }
                else
                {
                    duration = end.Subtract(start);
                    txtHrs1.Text = duration.ToString();
                    var shiftH = txtHrs1.Text;
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    txtHrs1.Text = shiftH;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same calculation as txtEnd1Time_TextChanged, so editing either end of break 1 refreshes
        /// txtHrs1.
        /// </summary>
        private void txtBegin1Time_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TimeSpan duration;
                TimeSpan ts2 = TimeSpan.Parse("23:58:59");
                TimeSpan start = TimeSpan.Parse(txtBegin1Time.Text);
                TimeSpan end = TimeSpan.Parse(txtEnd1Time.Text);
                if (end < start) //night shift
                {
                    ts2 = ts2.Subtract(start);
                    duration = ts2.Add(end);
                    duration = duration.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs1.Text = duration.ToString();
                    var shiftH = txtHrs1.Text;
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    txtHrs1.Text = shiftH;
                }
                else
                {
                    duration = end.Subtract(start);
                    txtHrs1.Text = duration.ToString();
                    var shiftH = txtHrs1.Text;
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    txtHrs1.Text = shiftH;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Recomputes txtHrs2 from txtBegin2Time and txtEnd2Time, with the same midnight wrap and
        /// seconds cut.
        /// </summary>
        private void txtEnd2Time_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TimeSpan duration;
                TimeSpan ts2 = TimeSpan.Parse("23:58:59");
                TimeSpan start = TimeSpan.Parse(txtBegin2Time.Text);
                TimeSpan end = TimeSpan.Parse(txtEnd2Time.Text);
                if (end < start) //night shift
                {
                    ts2 = ts2.Subtract(start);
                    duration = ts2.Add(end);
                    duration = duration.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs2.Text = duration.ToString();
                    var shiftH = txtHrs2.Text;
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    txtHrs2.Text = shiftH;
                }
                else
                {
                    duration = end.Subtract(start);
                    txtHrs2.Text = duration.ToString();
                    var shiftH = txtHrs2.Text;
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    txtHrs2.Text = shiftH;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same calculation as txtEnd2Time_TextChanged, so editing either end of break 2 refreshes
        /// txtHrs2.
        /// </summary>
        private void txtBegin2Time_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TimeSpan duration;
                TimeSpan ts2 = TimeSpan.Parse("23:58:59");
                TimeSpan start = TimeSpan.Parse(txtBegin2Time.Text);
                TimeSpan end = TimeSpan.Parse(txtEnd2Time.Text);
                if (end < start) //night shift
                {
                    ts2 = ts2.Subtract(start);
                    duration = ts2.Add(end);
                    duration = duration.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs2.Text = duration.ToString();
                    var shiftH = txtHrs2.Text;
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    txtHrs2.Text = shiftH;
                }
                else
                {
                    duration = end.Subtract(start);
                    txtHrs2.Text = duration.ToString();
                    var shiftH = txtHrs2.Text;
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    shiftH = shiftH.Remove(shiftH.Length - 1);
                    txtHrs2.Text = shiftH;
                }
            }
            catch (Exception)
            {

            }
        }

        private void lblMaxOTAllow_Click(object sender, EventArgs e)
        {

        }

        private void lblSecondWeekOffType_Click(object sender, EventArgs e)
        {

        }

        private void cb_SecondWeekOffType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void rb_CalFirstInLastOutWithLunch_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rb_OTCal1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rb_CalAllInOut_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void label1_Enter(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Fills the grid with every shift, its Select box unticked (boolVal on MS ACCESS, a cast 0
        /// bit otherwise), the same columns that Select_All_Shift and the search show.
        /// </summary>
        private void BindGridView()
        {
            DataTable dt;
            // The Access branch takes the unticked value from the boolVal table; the other branch
            // builds it with cast(0 as bit) so the column is boolean and shows as a check box.
            if (Database.dbtype == "MS ACCESS")
            {
                dt = AccessDataBase.GetDataTable("SELECT [ShiftId],(select bol_val from boolVal) as [Select],[ShiftCode] AS [Shift Code],[ShiftName] AS [Shift Name] FROM [Mst_Shift]  Order by [ShiftId]");
            }
            else
            {
                dt = Database.ExecuteTextDataTable(Database.constr.ToString(), "SELECT [ShiftId], (cast(0 as bit)) as [Select],[ShiftCode] AS [Shift Code],[ShiftName] AS 'Shift Name' FROM [Mst_Shift]  Order by [ShiftId]");
            }
            gv_ShiftDetails.DataSource = dt;
            // Column 0 is ShiftId; it stays in the bound table for code that reads the row, but
            // the user does not see it.
            gv_ShiftDetails.Columns[0].Visible = false;
        }

        /// <summary>
        /// Binds the half-day shift, second week-off type and the two week-off day lists with the
        /// rows gv_ShiftDetails_Click shows, so that ClearData finds an item at index 0 in each.
        /// </summary>
        private void BindDefaultData()
        {
            DataTable halfDayShifts, secondOffTypes, firstOffDays, secondOffDays;
            if (Database.dbtype == "MS ACCESS")
            {
                // Access needs a FROM for each SELECT, so each constant row is drawn as "top 1 ...
                // from Mst_User"; the 'None' row with ShiftId 0 comes first, ahead of any shift
                // with a positive id.
                halfDayShifts = AccessDataBase.GetDataTable("select top 1  0 as ShiftId, 'None' as ShiftCode from  Mst_User  union all   SELECT  ShiftId,ShiftCode  FROM   Mst_Shift  Order by ShiftId ");
                // Three constant rows, 1 None, 2 Half and 3 Full, each taken as top 1 from
                // mst_user and sorted by id.
                secondOffTypes = AccessDataBase.GetDataTable(" select top 1 1 as IIWOTypeId,'None' as IIWOTypeName from mst_user  union all  select top 1 2 as IIWOTypeId,'Half' as IIWOTypeName  from mst_user union all  select  top 1 3 as IIWOTypeId,'Full' as IIWOTypeName   from mst_user   order by IIWOTypeId");
                // DayId 1 to 7 run Sunday to Saturday and 8 is 'None'; each row is a top 1 select
                // from mst_user, so the union gives exactly eight rows.
                firstOffDays = AccessDataBase.GetDataTable("Select top 1  1 as DayId, 'Sunday' as DayName from mst_user union all select top 1 2 as DayId, 'Monday' as DayName   from mst_user union all select  top 1 3 as DayId, 'Tuesday' as DayName from mst_user union all select  top 1 4 as DayId, 'Wednesday' as DayName  from mst_user union all select top 1 5 as DayId, 'Thursday' as DayName from mst_user union all select top 1  6 as DayId, 'Friday' as DayName  from mst_user union all select top 1 7 as DayId, 'Saturday' as DayName from mst_user union all select top 1  8 as DayId, 'None' as DayName from Mst_user  ");
                secondOffDays = AccessDataBase.GetDataTable("Select top 1  1 as DayId, 'Sunday' as DayName from Mst_user union all select top 1 2 as DayId, 'Monday' as DayName  from Mst_user union all select  top 1 3 as DayId, 'Tuesday' as DayName from Mst_user union all select top 1  4 as DayId, 'Wednesday' as DayName from Mst_user union all select top 1  5 as DayId, 'Thursday' as DayName from Mst_user union all select top 1 6 as DayId, 'Friday' as DayName  from Mst_user union all select top 1 7 as DayId, 'Saturday' as DayName  from Mst_user union all select  top 1 8 as DayId, 'None' as DayName from Mst_user ");
            }
            else
            {
                // SQL Server allows a SELECT without FROM, so 'None' with id 0 is added directly
                // ahead of the shifts ordered by ShiftId.
                halfDayShifts = Database.ExecuteTextDataTable(Database.constr, "  select 0 as ShiftId, 'None' as ShiftCode  union all   SELECT  [ShiftId],[ShiftCode]  FROM [Mst_Shift]  Order by ShiftId   ");
                secondOffTypes = TelreVo.BusinessObject.Select_IIWOtypeList();
                // Days 1 to 7 need no table here, but the 'None' row with id 8 is still taken as
                // top 1 from Mst_user.
                firstOffDays = Database.ExecuteTextDataTable(Database.constr, "Select 1 as DayId, 'Sunday' as DayName union all select 2 as DayId, 'Monday' as DayName union all select 3 as DayId, 'Tuesday' as DayName union all select 4 as DayId, 'Wednesday' as DayName union all select 5 as DayId, 'Thursday' as DayName union all select 6 as DayId, 'Friday' as DayName union all select 7 as DayId, 'Saturday' as DayName union all select top 1  8 as DayId, 'None' as DayName from Mst_user ");
                secondOffDays = Database.ExecuteTextDataTable(Database.constr, "Select 1 as DayId, 'Sunday' as DayName union all select 2 as DayId, 'Monday' as DayName union all select 3 as DayId, 'Tuesday' as DayName union all select 4 as DayId, 'Wednesday' as DayName union all select 5 as DayId, 'Thursday' as DayName union all select 6 as DayId, 'Friday' as DayName union all select 7 as DayId, 'Saturday' as DayName union all select  top 1 8 as DayId, 'None' as DayName from Mst_user ");
            }
            // In each of the four lists, column 0 (the id) is the stored value and column 1 (the
            // text) is what the user sees.
            cb_HalfDayShift.DataSource = halfDayShifts;
            cb_HalfDayShift.ValueMember = halfDayShifts.Columns[0].ToString();
            cb_HalfDayShift.DisplayMember = halfDayShifts.Columns[1].ToString();
            cb_SecondWeekOffType.DataSource = secondOffTypes;
            cb_SecondWeekOffType.ValueMember = secondOffTypes.Columns[0].ToString();
            cb_SecondWeekOffType.DisplayMember = secondOffTypes.Columns[1].ToString();
            cb_FirstWeekOff.DataSource = firstOffDays;
            cb_FirstWeekOff.ValueMember = firstOffDays.Columns[0].ToString();
            cb_FirstWeekOff.DisplayMember = firstOffDays.Columns[1].ToString();
            cb_SecondWeekOff.DataSource = secondOffDays;
            cb_SecondWeekOff.ValueMember = secondOffDays.Columns[0].ToString();
            cb_SecondWeekOff.DisplayMember = secondOffDays.Columns[1].ToString();
        }

        /// <summary>
        /// Opens in add mode with the shift list shown, as the form is left after a save.
        /// </summary>
        private void ShiftMaster_Load(object sender, EventArgs e)
        {
            BindGridView();
            BindDefaultData();
            ClearData();
        }

        /// <summary>
        /// The break 1 times are entered only while its box is ticked.
        /// </summary>
        private void checkBox_Break1_CheckedChanged(object sender, EventArgs e)
        {
            txtBegin1Time.Enabled = checkBox_Break1.Checked;
            txtEnd1Time.Enabled = checkBox_Break1.Checked;
            txtHrs1.Enabled = checkBox_Break1.Checked;
        }

        /// <summary>
        /// The break 2 times are entered only while its box is ticked.
        /// </summary>
        private void checkBox_Break2_CheckedChanged(object sender, EventArgs e)
        {
            txtBegin2Time.Enabled = checkBox_Break2.Checked;
            txtEnd2Time.Enabled = checkBox_Break2.Checked;
            txtHrs2.Enabled = checkBox_Break2.Checked;
        }

        /// <summary>
        /// Ticking reloads every shift from the database with Select set, and unticking reloads
        /// them all unticked through BindGridView; either way, any search filter or ticks made by
        /// hand are replaced.
        /// </summary>
        private void Select_All_Shift_CheckedChanged(object sender, EventArgs e)
        {
            if (Select_All_Shift.Checked)
            {
                
                string query = Database.Branch_Per.ToString();
             
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {
                    // The Access branch reads its ticked value from boolVal1, where the unticked
                    // grid uses boolVal; the other branch uses cast(1 as bit).
                    string query1 = "SELECT [ShiftId],(select bol_val from boolVal1) as [Select],[ShiftCode] AS [Shift Code],[ShiftName] AS [Shift Name] FROM [Mst_Shift]  Order by [ShiftId]";
                    dt = AccessDataBase.GetDataTable(query1); 
                }
                else
                {
                    string query2 = "SELECT [ShiftId], (cast(1 as bit)) as [Select],[ShiftCode] AS [Shift Code],[ShiftName] AS 'Shift Name' FROM [Mst_Shift]  Order by [ShiftId]";
                    dt = Database.ExecuteTextDataTable(Database.constr.ToString(), query2);
                }
                gv_ShiftDetails.DataSource = dt;
                gv_ShiftDetails.Columns[0].Visible = false;
            }
            else
            {
                BindGridView();
            }
        }

        /// <summary>
        /// Filters the grid to shifts whose code or name contains the search text; blank or
        /// all-space text brings back the full list.
        /// </summary>
        private void txtSearchShift_TextChanged(object sender, EventArgs e)
        {

            if (txtSearchShift.Text.Trim().Length > 0)
            {
                // Each single quote is doubled so that a quote typed in the box stays inside the
                // SQL string literal it is joined into.
                string search = txtSearchShift.Text.Replace("'", "''");

                // The pattern '%text%' matches the search text anywhere in ShiftCode or ShiftName.
                string query1 = " SELECT [ShiftId], (cast(0 as bit)) as [Select],[ShiftCode] AS [Shift Code],[ShiftName] AS 'Shift Name' FROM [Mst_Shift]  where ShiftCode like '%" + search + "%' OR ShiftName like '%" + search + "%' Order by [ShiftId]";
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {
                    // Access gets its own query so that the Select column comes from boolVal, as
                    // in BindGridView; query1 is used only by the other branch.
                    string query2 = " SELECT [ShiftId],(select bol_val from boolVal) as [Select],[ShiftCode] AS [Shift Code],[ShiftName] AS [Shift Name] FROM [Mst_Shift]  where ShiftCode like '%" + search + "%' OR ShiftName like '%" + search + "%' Order by [ShiftId]";
                    dt = AccessDataBase.GetDataTable(query2); 
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database.constr, query1);
                }
          
                // When nothing matches, the grid keeps whatever it showed before the search.
                if (dt.Rows.Count > 0)
                {
                    gv_ShiftDetails.DataSource = dt;
                }
                else
                {
                    
                }
            }
            else
            {
                // Blank text restores the full list, with every Select box unticked again.
                BindGridView();
            }
        }

        private void txtSearchShift_MouseEnter(object sender, EventArgs e)
        {
            
        }

        private void txtSearchShift_MouseLeave(object sender, EventArgs e)
        {
            // Setting the placeholder fires TextChanged, which searches for the placeholder
            // itself; unless a shift code or name contains that text, nothing matches and the grid
            // is left as it was.
            if (txtSearchShift.Text == "")
            {
                txtSearchShift.Text = "Search ShiftCode/Name";
            }
        }

        private void txtSearchShift_MouseClick(object sender, MouseEventArgs e)
        {
            // Clearing the placeholder fires TextChanged with empty text, which rebinds the full,
            // unticked list.
            if (txtSearchShift.Text == "Search ShiftCode/Name")
            {
                txtSearchShift.Text = "";
            }
        }

        private void checkBox_AAA_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
