/*
 * Shows a shift master form whose grid click loads one shift's full settings into the edit
 * controls. The click handler reads the shift id from the grid's first cell into the form-level ID
 * field. It binds four lookup combo boxes to freshly queried id/name tables, and only then sets
 * their SelectedValue from the shift's stored row, because a selection can only be made from a
 * list that is already bound. Every query branches on Database.dbtype: "MS ACCESS" goes through
 * AccessDataBase, and any other value goes through Database.ExecuteTextDataTable or
 * TelreVo.BusinessObject against Database.constr. The constructor places the form horizontally
 * centred on the primary screen at a fixed top offset.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class ShiftMaster : Form
    {
        /// <summary>
        /// Container for designer components; it starts out null.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        public ShiftMaster()
        {
            // InitializeComponent runs first so that this.Width, read below, already holds the
            // designed width of the form.
            InitializeComponent();

            // Location is only honoured when the form is first shown if StartPosition is Manual;
            // with any other start position the point set below would be replaced.
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

            int scw = int.Parse(Screen.PrimaryScreen.Bounds.Width.ToString());

            // Half the leftover width becomes the left edge. For example, a 1366-pixel screen and
            // a 1000-pixel form give (1366 - 1000) / 2 = 183. A form wider than the screen gives a
            // negative offset.
            scw = (scw - this.Width) / 2;

            // The top edge is fixed at 170 pixels whatever the screen height.
            this.Location = new System.Drawing.Point(scw, 170);

        }

        /// <summary>
        /// Empty handler; editing this text box triggers nothing here.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler; in this file comboBox1 is only written, by the grid click handler, and
        /// its selection is never read back.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Id of the shift last picked in the grid. The click handler assigns it before its zero
        /// check, so a click on a row whose id is 0 leaves it at 0. During a load it is spliced
        /// into every shift query as integer text.
        /// </summary>
        int ID = 0;
        /// <summary>
        /// Loads every setting of the clicked shift into the form: the lookup lists first, then the
        /// shift's own values. The outer catch reports a failure to load a picked row, and a
        /// failure part way through leaves the controls holding a mix of the new shift and
        /// whatever was shown before.
        /// </summary>
        private void gv_ShiftDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // With no current cell, CurrentCell is null and this line throws. The catch at the
                // end then stays silent, because it only reports when CurrentCell is set.
                int rowIndex = gv_ShiftDetails.CurrentCell.RowIndex;
                // The first cell must hold the shift id as integer text, so "12" gives ID 12. An
                // empty cell (null Value) or non-numeric text throws into the outer catch.
                ID = int.Parse(gv_ShiftDetails.Rows[rowIndex].Cells[0].Value.ToString());

                // Id 0 stops before any query runs or any control changes, so the form keeps the
                // shift it showed before.
                if (ID == 0)
                {
                    return;
                }

                DataTable halfDayShifts = new DataTable();

                // The Access queries take each constant row from a real table with top 1, so such
                // a row exists only when that table has at least one row. The SQL Server queries
                // select their constants without a table.
                if (Database.dbtype == "MS ACCESS")
                {
                    // Half-day shift list: a (0, 'None') row followed by each shift's id and code.
                    // Ordering by ShiftId puts the 0 row ahead of any positive id.
                    halfDayShifts = AccessDataBase.GetDataTable("select top 1  0 as ShiftId, 'None' as ShiftCode from  Mst_Shift  union all   SELECT  ShiftId,ShiftCode  FROM   Mst_Shift  Order by ShiftId ");
                }
                else
                    halfDayShifts = Database.ExecuteTextDataTable(Database.constr, "  select 0 as ShiftId, 'None' as ShiftCode  union all   SELECT  [ShiftId],[ShiftCode]  FROM [Mst_Shift]  Order by ShiftId   ");
                // Every later step, including loading the shift itself, sits inside this check, so
                // an empty half-day list leaves the whole form untouched. On the SQL Server path
                // the None row keeps the count above zero.
                if (halfDayShifts.Rows.Count > 0)
                {
                    // DataSource is set before ValueMember and DisplayMember. The member names are
                    // the column names, since DataColumn.ToString gives the column name when the
                    // column has no expression. The combo's value is therefore the id column and
                    // its shown text is the second column.
                    cb_HalfDayShift.DataSource = halfDayShifts;
                    cb_HalfDayShift.ValueMember = halfDayShifts.Columns[0].ToString();
                    cb_HalfDayShift.DisplayMember = halfDayShifts.Columns[1].ToString();

                    DataTable secondOffTypes = new DataTable();
                    if (Database.dbtype == "MS ACCESS")
                    {


                        // Three fixed second week-off types, ids 1 None, 2 Half and 3 Full, each
                        // taken as one row from mst_user.
                        string weekOffTypeQuery = " select top 1 1 as IIWOTypeId,'None' as IIWOTypeName from mst_user  union all" +
                           "  select top 1 2 as IIWOTypeId,'Half' as IIWOTypeName  from mst_user union all" +
                           "  select  top 1 3 as IIWOTypeId,'Full' as IIWOTypeName   from mst_user   order by IIWOTypeId";

                        secondOffTypes = AccessDataBase.GetDataTable(weekOffTypeQuery);
                    }
                    else
                    {
                        // On SQL Server the type list comes from TelreVo.BusinessObject. The
                        // binding below only needs the id in the first column and the display text
                        // in the second.
                        secondOffTypes = TelreVo.BusinessObject.Select_IIWOtypeList();

                    }

                    cb_SecondWeekOffType.DataSource = secondOffTypes;
                    cb_SecondWeekOffType.ValueMember = secondOffTypes.Columns[0].ToString();
                    cb_SecondWeekOffType.DisplayMember = secondOffTypes.Columns[1].ToString();

                    DataTable firstOffDays = new DataTable();
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Days are numbered 1 Sunday through 7 Saturday, with 8 for None. In the
                        // SQL Server text the seven days are bare constants, but the None row
                        // comes from Mst_user with top 1, so None is listed only when Mst_user has
                        // a row.
                        firstOffDays = AccessDataBase.GetDataTable("Select top 1  1 as DayId, 'Sunday' as DayName from mst_user union all select top 1 2 as DayId, 'Monday' as DayName   from mst_user union all select  top 1 3 as DayId, 'Tuesday' as DayName from mst_user union all select  top 1 4 as DayId, 'Wednesday' as DayName  from mst_user union all select top 1 5 as DayId, 'Thursday' as DayName from mst_user union all select top 1  6 as DayId, 'Friday' as DayName  from mst_user union all select top 1 7 as DayId, 'Saturday' as DayName from mst_user union all select top 1  8 as DayId, 'None' as DayName from Mst_user  ");
                    }
                    else
                        firstOffDays = Database.ExecuteTextDataTable(Database.constr, "Select 1 as DayId, 'Sunday' as DayName union all select 2 as DayId, 'Monday' as DayName union all select 3 as DayId, 'Tuesday' as DayName union all select 4 as DayId, 'Wednesday' as DayName union all select 5 as DayId, 'Thursday' as DayName union all select 6 as DayId, 'Friday' as DayName union all select 7 as DayId, 'Saturday' as DayName union all select top 1  8 as DayId, 'None' as DayName from Mst_user ");
                    cb_FirstWeekOff.DataSource = firstOffDays;
                    cb_FirstWeekOff.ValueMember = firstOffDays.Columns[0].ToString();
                    cb_FirstWeekOff.DisplayMember = firstOffDays.Columns[1].ToString();

                    // The second week-off combo gets its own table. Two combos bound to the same
                    // DataTable share one position through the form's BindingContext, so picking a
                    // day in one would move the other.
                    DataTable secondOffDays = new DataTable();
                    if (Database.dbtype == "MS ACCESS")
                    {
                        secondOffDays = AccessDataBase.GetDataTable("Select top 1  1 as DayId, 'Sunday' as DayName from Mst_user union all select top 1 2 as DayId, 'Monday' as DayName  from Mst_user union all select  top 1 3 as DayId, 'Tuesday' as DayName from Mst_user union all select top 1  4 as DayId, 'Wednesday' as DayName from Mst_user union all select top 1  5 as DayId, 'Thursday' as DayName from Mst_user union all select top 1 6 as DayId, 'Friday' as DayName  from Mst_user union all select top 1 7 as DayId, 'Saturday' as DayName  from Mst_user union all select  top 1 8 as DayId, 'None' as DayName from Mst_user ");
                    }
                    else
                        secondOffDays = Database.ExecuteTextDataTable(Database.constr, "Select 1 as DayId, 'Sunday' as DayName union all select 2 as DayId, 'Monday' as DayName union all select 3 as DayId, 'Tuesday' as DayName union all select 4 as DayId, 'Wednesday' as DayName union all select 5 as DayId, 'Thursday' as DayName union all select 6 as DayId, 'Friday' as DayName union all select 7 as DayId, 'Saturday' as DayName union all select  top 1 8 as DayId, 'None' as DayName from Mst_user ");
                    cb_SecondWeekOff.DataSource = secondOffDays;
                    cb_SecondWeekOff.ValueMember = secondOffDays.Columns[0].ToString();
                    cb_SecondWeekOff.DisplayMember = secondOffDays.Columns[1].ToString();

                    DataTable shiftOptions = new DataTable();
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Option flags for the picked shift, at most one row because the query
                        // filters on shiftid. The SQL Server text passes the three time columns
                        // through dbo.FmtTime and turns a null SalCalMode into 0; the Access text
                        // returns them as stored.
                        shiftOptions = AccessDataBase.GetDataTable("SELECT Earlyignore, MaxEarlyComming2,MaxLateGoing2,twoshiftinaday,Awaaslal,HLAasAAA,[DuplidatePunchMin],[MaxEarlyComming],[MaxLateGoing],[MinPresentForWO],[AWAasAAA],[OTFormula],[WorkHrCalc],[ShowPayroll],SalCalMode,AbsentonSinglePunch,shifttype,lunchdeduct  FROM mst_shift  where  shiftid=" + Convert.ToInt32(ID.ToString()) + " ");
                    }
                    else
                        shiftOptions = Database.ExecuteTextDataTable(Database.constr, "SELECT  Earlyignore,MaxEarlyComming2,MaxLateGoing2,twoshiftinaday,Awaaslal,dbo.FmtTime([DuplidatePunchMin]) AS [DuplidatePunchMin],dbo.FmtTime([MaxEarlyComming]) AS [MaxEarlyComming],dbo.FmtTime([MaxLateGoing]) AS [MaxLateGoing],[MinPresentForWO],[AWAasAAA],[OTFormula],[WorkHrCalc],[ShowPayroll],isnull(SalCalMode,0)as SalCalMode,AbsentonSinglePunch,shifttype,lunchdeduct  FROM dbo.mst_shift  where  shiftid=" + Convert.ToInt32(ID.ToString()) + " ");
                    // With no option row this block is skipped and the option controls keep the
                    // previous shift's values.
                    if (shiftOptions.Rows.Count > 0)
                    {
                        try
                        {
                            // Only the exact text "1" checks the box; any other text, including
                            // the empty string a DBNull gives, unchecks it.
                            if (shiftOptions.Rows[0]["Earlyignore"].ToString() == "1")
                            {
                                chkEarlyignore.Checked = true;
                            }
                            else
                            {
                                chkEarlyignore.Checked = false;
                            }
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            // Four-character values gain a leading zero to reach five, so "8.30"
                            // becomes "08.30"; other lengths pass through as stored.
                            txtmaxearly2.Text = shiftOptions.Rows[0]["MaxEarlyComming2"].ToString();
                            txtmaxrate2.Text = shiftOptions.Rows[0]["MaxLateGoing2"].ToString();
                            if (txtmaxearly2.Text.Length == 4)
                            {
                                txtmaxearly2.Text = "0" + txtmaxearly2.Text;
                            }
                            txtmaxrate2.Text = shiftOptions.Rows[0]["MaxLateGoing2"].ToString();
                            if (txtmaxrate2.Text.Length == 4)
                            {
                                txtmaxrate2.Text = "0" + txtmaxrate2.Text;
                            }
                        }
                        catch (Exception)
                        {
                            // If reading either column fails, both boxes fall back to "00.00", so
                            // neither keeps the previous shift's value.
                            txtmaxearly2.Text = "00.00";
                            txtmaxrate2.Text = "00.00";
                        }

                        // The same twoshiftinaday value drives both this checkbox ("1" checks it)
                        // and comboBox1 below.
                        if (shiftOptions.Rows[0]["twoshiftinaday"].ToString().Trim() == "1")
                        {
                            checkBox_Enable2shift.Checked = true;
                        }
                        else
                        {
                            checkBox_Enable2shift.Checked = false;
                        }

                        // The stored number is used as an item index: 0 selects the first item and
                        // 1 the second. Empty text makes int.Parse throw, and an index past the
                        // combo's items throws ArgumentOutOfRangeException; either one ends the
                        // load in the outer catch.
                        comboBox1.SelectedIndex = int.Parse(shiftOptions.Rows[0]["twoshiftinaday"].ToString().Trim());
                        // The duplicate-punch, early and overtime limits get the same leading-zero
                        // padding as above, so "0.15" becomes "00.15".
                        txtRemoveDuplicatePunch.Text = shiftOptions.Rows[0]["DuplidatePunchMin"].ToString();
                        if (txtRemoveDuplicatePunch.Text.Length == 4)
                        {
                            txtRemoveDuplicatePunch.Text = "0" + txtRemoveDuplicatePunch.Text;
                        }
                        txtMaxEarlyHrsAllow.Text = shiftOptions.Rows[0]["MaxEarlyComming"].ToString();
                        if (txtMaxEarlyHrsAllow.Text.Length == 4)
                        {
                            txtMaxEarlyHrsAllow.Text = "0" + txtMaxEarlyHrsAllow.Text;
                        }
                        txtOverTimeAllow.Text = shiftOptions.Rows[0]["MaxLateGoing"].ToString();
                        if (txtOverTimeAllow.Text.Length == 4)
                        {
                            txtOverTimeAllow.Text = "0" + txtOverTimeAllow.Text;
                        }
                        // Copied without any padding.
                        txtNoOfPresentForWeek.Text = shiftOptions.Rows[0]["MinPresentForWO"].ToString();
                        // bool.Parse accepts only "True" or "False" in any letter case. A stored
                        // "1" or "0", or a DBNull (empty text), throws and ends the load in the
                        // outer catch.
                        checkBox_AAA.Checked = bool.Parse(shiftOptions.Rows[0]["AWAasAAA"].ToString());
                        // Unlike the lines around it, a failure while reading HLAasAAA is
                        // contained here and leaves the box unchecked.
                        try
                        {

                            checkBox_L_WO_L.Checked = shiftOptions.Rows[0]["HLAasAAA"].ToString().Trim() == "1" ? true : false;
                            checkBox_L_WO_L.Checked = shiftOptions.Rows[0]["HLAasAAA"].ToString().Trim() == "True" ? true : false;
                        }
                        catch (Exception)
                        {
                            checkBox_L_WO_L.Checked = false;

                        }
                        // OTFormula 1, 2 or 3 checks the matching rb_OTCal button and clears the
                        // other two explicitly. Any other number leaves all three as they were,
                        // and non-numeric text throws into the outer catch.
                        if (int.Parse(shiftOptions.Rows[0]["OTFormula"].ToString()) == 1)
                        {
                            rb_OTCal1.Checked = true;
                            rb_OTCal2.Checked = false;
                            rb_OTCal3.Checked = false;
                        }
                        else if (int.Parse(shiftOptions.Rows[0]["OTFormula"].ToString()) == 2)
                        {
                            rb_OTCal2.Checked = true;
                            rb_OTCal1.Checked = false;
                            rb_OTCal3.Checked = false;
                        }
                        else if (int.Parse(shiftOptions.Rows[0]["OTFormula"].ToString()) == 3)
                        {
                            rb_OTCal3.Checked = true;
                            rb_OTCal2.Checked = false;
                            rb_OTCal1.Checked = false;
                        }

                        // WorkHrCalc maps 1 to rb_CalAllInOut, 2 to rb_CalFirstInLastOut and 3 to
                        // rb_CalFirstInLastOutWithLunch. Other numbers change nothing, and
                        // non-numeric text throws into the outer catch.
                        if (int.Parse(shiftOptions.Rows[0]["WorkHrCalc"].ToString()) == 1)
                        {
                            rb_CalFirstInLastOut.Checked = false;
                            rb_CalFirstInLastOutWithLunch.Checked = false;
                            rb_CalAllInOut.Checked = true;

                        }
                        else if (int.Parse(shiftOptions.Rows[0]["WorkHrCalc"].ToString()) == 2)
                        {
                            rb_CalFirstInLastOut.Checked = true;
                            rb_CalFirstInLastOutWithLunch.Checked = false;
                            rb_CalAllInOut.Checked = false;

                        }
                        else if (int.Parse(shiftOptions.Rows[0]["WorkHrCalc"].ToString()) == 3)
                        {
                            rb_CalFirstInLastOutWithLunch.Checked = true;
                            rb_CalFirstInLastOut.Checked = false;
                            rb_CalAllInOut.Checked = false;

                        }
                        // Sets the combo's Text rather than a selection. "1" and "2" each pick one
                        // of two captions, and any other value, empty included, blanks the text.
                        if (shiftOptions.Rows[0]["AbsentonSinglePunch"].ToString() == "1")
                        {
                            checkBox_AbsentOnSinglePunch.Text = "Absent On Single Punch";

                        }
                        else if (shiftOptions.Rows[0]["AbsentonSinglePunch"].ToString() == "2")
                        {
                            checkBox_AbsentOnSinglePunch.Text = "HalfDay On Single Punch";

                        }
                        else
                        {
                            checkBox_AbsentOnSinglePunch.Text = "";

                        }

                        // lunchdeduct "1" checks chkpunch; any other value unchecks it.
                        if (shiftOptions.Rows[0]["lunchdeduct"].ToString() == "1")
                        {
                            chkpunch.Checked = true;
                        }
                        else
                        {
                            chkpunch.Checked = false;
                        }
                    }

                    // The shift's code, name, times and breaks, read for the same ID. The Access
                    // text names its columns directly, while the SQL Server path goes through
                    // TelreVo.BusinessObject.SelectMst_Shift.
                    DataTable shiftDetails = new DataTable();
                    if (Database.dbtype == "MS ACCESS")
                    {
                        string shiftQuery = " select [ShiftId],[ShiftCode],[ShiftName],[StartTime],[EndTime],[ShiftDuration],[Break1Begun],[Break1End],[Break1Duration],[Break2Begun],[Break2End],[Break2Duration],LunchBegun, LunchEnd,LunchDur" +
                             " from mst_shift" +
                             " WHERE" +
                             "   [ShiftId] = " + Convert.ToInt32(ID.ToString()) + "" +
                             " ORDER BY [ShiftId]";

                        shiftDetails = AccessDataBase.GetDataTable(shiftQuery);
                    }
                    else
                        shiftDetails = TelreVo.BusinessObject.SelectMst_Shift(Convert.ToInt32(ID.ToString()));
                    // Week-off settings and all text fields are filled only when the shift row
                    // exists.
                    if (shiftDetails.Rows.Count > 0)
                    {


                        DataTable weekOffSettings = new DataTable();
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Week-off settings come from a further query on the same shift id,
                            // with the id concatenated as integer text.
                            weekOffSettings = AccessDataBase.GetDataTable("Select FirstOffDay,SecondOffDaytype,SecondOffDay,HalfDayShiftID,SecondWeekOffDays from Mst_shift where shiftid=" + ID.ToString() + " ");
                        }
                        else
                            weekOffSettings = Database.ExecuteTextDataTable(Database.constr, "Select FirstOffDay,SecondOffDaytype,SecondOffDay,HalfDayShiftID,SecondWeekOffDays from Mst_shift where shiftid=" + ID.ToString() + " ");
                        if (weekOffSettings.Rows.Count > 0)
                        {
                            // FirstOffDay is stored as a day name and translated to the combo's
                            // DayId, so "Wednesday" becomes "4". The checks are independent, and a
                            // name matching none of the eight leaves the current selection in
                            // place.
                            if (weekOffSettings.Rows[0]["FirstOffDay"].ToString().Trim() == "Sunday")
                            {
                                this.cb_FirstWeekOff.SelectedValue = "1";
                            }
                            if (weekOffSettings.Rows[0]["FirstOffDay"].ToString().Trim() == "Monday")
                            {
                                this.cb_FirstWeekOff.SelectedValue = "2";
                            }
                            if (weekOffSettings.Rows[0]["FirstOffDay"].ToString().Trim() == "Tuesday")
                            {
                                this.cb_FirstWeekOff.SelectedValue = "3";
                            }
                            if (weekOffSettings.Rows[0]["FirstOffDay"].ToString().Trim() == "Wednesday")
                            {
                                this.cb_FirstWeekOff.SelectedValue = "4";
                            }
                            if (weekOffSettings.Rows[0]["FirstOffDay"].ToString().Trim() == "Thursday")
                            {
                                this.cb_FirstWeekOff.SelectedValue = "5";
                            }
                            if (weekOffSettings.Rows[0]["FirstOffDay"].ToString().Trim() == "Friday")
                            {
                                this.cb_FirstWeekOff.SelectedValue = "6";
                            }
                            if (weekOffSettings.Rows[0]["FirstOffDay"].ToString().Trim() == "Saturday")
                            {
                                this.cb_FirstWeekOff.SelectedValue = "7";
                            }
                            if (weekOffSettings.Rows[0]["FirstOffDay"].ToString().Trim() == "None")
                            {
                                this.cb_FirstWeekOff.SelectedValue = "8";
                            }


                            // The query returns SecondOffDaytype while the code asks for
                            // SecondOffDayType. DataTable column lookup falls back to a
                            // case-insensitive match, so the name still resolves. The names None,
                            // Half and Full map to 1, 2 and 3.
                            if (weekOffSettings.Rows[0]["SecondOffDayType"].ToString().Trim() == "None")
                            {
                                this.cb_SecondWeekOffType.SelectedValue = "1";
                            }
                            if (weekOffSettings.Rows[0]["SecondOffDayType"].ToString().Trim() == "Half")
                            {
                                this.cb_SecondWeekOffType.SelectedValue = "2";
                            }
                            if (weekOffSettings.Rows[0]["SecondOffDayType"].ToString().Trim() == "Full")
                            {
                                this.cb_SecondWeekOffType.SelectedValue = "3";
                            }

                            // A stored "3" also selects Full, the same id the name "Full" maps to.
                            if (weekOffSettings.Rows[0]["SecondOffDayType"].ToString().Trim() == "3")
                            {
                                this.cb_SecondWeekOffType.SelectedValue = "3";
                            }
                            // HalfDayShiftId is used as the value directly, with 0 matching the
                            // None row added to the half-day list. The query's HalfDayShiftID
                            // differs only in case and resolves the same way.
                            this.cb_HalfDayShift.SelectedValue = weekOffSettings.Rows[0]["HalfDayShiftId"].ToString();
                            // The same day-name translation as FirstOffDay, applied to the second
                            // week-off combo.
                            if (weekOffSettings.Rows[0]["SecondOffDay"].ToString().Trim() == "Sunday")
                            {
                                this.cb_SecondWeekOff.SelectedValue = "1";
                            }
                            if (weekOffSettings.Rows[0]["SecondOffDay"].ToString().Trim() == "Monday")
                            {
                                this.cb_SecondWeekOff.SelectedValue = "2";
                            }
                            if (weekOffSettings.Rows[0]["SecondOffDay"].ToString().Trim() == "Tuesday")
                            {
                                this.cb_SecondWeekOff.SelectedValue = "3";
                            }
                            if (weekOffSettings.Rows[0]["SecondOffDay"].ToString().Trim() == "Wednesday")
                            {
                                this.cb_SecondWeekOff.SelectedValue = "4";
                            }
                            if (weekOffSettings.Rows[0]["SecondOffDay"].ToString().Trim() == "Thursday")
                            {
                                this.cb_SecondWeekOff.SelectedValue = "5";
                            }
                            if (weekOffSettings.Rows[0]["SecondOffDay"].ToString().Trim() == "Friday")
                            {
                                this.cb_SecondWeekOff.SelectedValue = "6";
                            }
                            if (weekOffSettings.Rows[0]["SecondOffDay"].ToString().Trim() == "Saturday")
                            {
                                this.cb_SecondWeekOff.SelectedValue = "7";
                            }
                            if (weekOffSettings.Rows[0]["SecondOffDay"].ToString().Trim() == "None")
                            {
                                this.cb_SecondWeekOff.SelectedValue = "8";
                            }

                        }
                        // This reads weekOffSettings.Rows[0] even when weekOffSettings came back empty. That case throws,
                        // and the outer catch ends the load here.
                        string[] split = null;
                        // SecondWeekOffDays is a comma list of numbers 1 to 5, one for each of the
                        // five week checkboxes. An empty value skips this block and leaves those
                        // boxes as the previous shift set them.
                        if (!weekOffSettings.Rows[0]["SecondWeekOffDays"].ToString().Trim().Equals(""))
                        {
                            try
                            {
                                string secondWO = weekOffSettings.Rows[0]["SecondWeekOffDays"].ToString().Trim();
                                secondWO = secondWO.Trim();

                                split = secondWO.Split(',');
                                // All five boxes are cleared first, so only the listed numbers end
                                // up checked.
                                checkBox_1stWeekOff.Checked = false;
                                checkBox_2ndWeekOff.Checked = false;
                                checkBox_3rdWeekOff.Checked = false;
                                checkBox_4thWeekOff.Checked = false;
                                checkBox_5thWeekOff.Checked = false;
                                // Each entry checks its box, so "2,4" checks the 2nd and 4th, and
                                // numbers outside 1 to 5 are ignored. A non-numeric or empty entry
                                // throws into the catch below and ends the loop there, so in
                                // "2,,4" only the 2nd box is checked.
                                for (int i = 0; i <= split.Length - 1; i++)
                                {

                                    switch (int.Parse(split[i].ToString()))
                                    {
                                        case 1:
                                            checkBox_1stWeekOff.Checked = true;
                                            break;
                                        case 2:
                                            checkBox_2ndWeekOff.Checked = true;
                                            break;
                                        case 3:
                                            checkBox_3rdWeekOff.Checked = true;
                                            break;
                                        case 4:
                                            checkBox_4thWeekOff.Checked = true;
                                            break;
                                        case 5:
                                            checkBox_5thWeekOff.Checked = true;
                                            break;

                                    }

                                }

                            }
                            catch (Exception)
                            {

                            }
                        }
                        // The two paths format times differently. On Access, start, end and
                        // duration are padded to five characters and their dot is replaced by a
                        // colon, so "9.30" becomes "09:30".
                        if (Database.dbtype == "MS ACCESS")
                        {
                            this.txtShiftCode.Text = shiftDetails.Rows[0]["ShiftCode"].ToString();
                            this.txtShiftName.Text = shiftDetails.Rows[0]["ShiftName"].ToString();
                            if (shiftDetails.Rows[0]["StartTime"].ToString().Length == 4)
                            {
                                this.txtStartTimee.Text = ("0" + shiftDetails.Rows[0]["StartTime"].ToString()).Replace(".", ":");
                            }
                            else
                            {
                                this.txtStartTimee.Text = shiftDetails.Rows[0]["StartTime"].ToString().Replace(".", ":");
                            }
                            if (shiftDetails.Rows[0]["EndTime"].ToString().Length == 4)
                            {
                                this.txtEndTimee.Text = ("0" + shiftDetails.Rows[0]["EndTime"].ToString()).Replace(".", ":");
                            }
                            else
                            {
                                this.txtEndTimee.Text = shiftDetails.Rows[0]["EndTime"].ToString().Replace(".", ":");
                            }
                            if (shiftDetails.Rows[0]["ShiftDuration"].ToString().Length == 4)
                            {
                                this.txtShiftHours.Text = ("0" + shiftDetails.Rows[0]["ShiftDuration"].ToString()).Replace(".", ":");
                            }
                            else
                            {
                                this.txtShiftHours.Text = shiftDetails.Rows[0]["ShiftDuration"].ToString().Replace(".", ":");
                            }


                            // Break values go through TimeSpan, so any width comes out as hh:mm.
                            // For example, "1.5" becomes "1:5", parses as 1 hour 5 minutes and
                            // shows "01:05". Empty text from a DBNull makes TimeSpan.Parse throw
                            // into the outer catch.
                            txtBegin1Time.Text = TimeSpan.Parse(shiftDetails.Rows[0]["Break1Begun"].ToString().Replace(".", ":")).ToString(@"hh\:mm");
                            txtEnd1Time.Text = TimeSpan.Parse(shiftDetails.Rows[0]["Break1End"].ToString().Replace(".", ":")).ToString(@"hh\:mm"); ;
                            txtHrs1.Text = TimeSpan.Parse(shiftDetails.Rows[0]["Break1Duration"].ToString().Replace(".", ":")).ToString(@"hh\:mm"); 

                            txtBegin2Time.Text = TimeSpan.Parse(shiftDetails.Rows[0]["Break2Begun"].ToString().Replace(".", ":")).ToString(@"hh\:mm");
                            txtEnd2Time.Text = TimeSpan.Parse(shiftDetails.Rows[0]["Break2End"].ToString().Replace(".", ":")).ToString(@"hh\:mm"); ;
                            txtHrs2.Text = TimeSpan.Parse(shiftDetails.Rows[0]["Break2Duration"].ToString().Replace(".", ":")).ToString(@"hh\:mm"); 
                        }

                        else
                        {
                            // On SQL Server only the start and end times get the dot-to-colon
                            // swap. Duration and break times are padded but keep their stored
                            // separator, and break durations are copied as they are.
                            this.txtShiftCode.Text = shiftDetails.Rows[0]["ShiftCode"].ToString();
                            this.txtShiftName.Text = shiftDetails.Rows[0]["ShiftName"].ToString();
                            if (shiftDetails.Rows[0]["StartTime"].ToString().Length == 4)
                            {
                                this.txtStartTimee.Text = ("0" + shiftDetails.Rows[0]["StartTime"].ToString()).Replace(".", ":");
                            }
                            else
                            {
                                this.txtStartTimee.Text = shiftDetails.Rows[0]["StartTime"].ToString().Replace(".", ":");
                            }
                            if (shiftDetails.Rows[0]["EndTime"].ToString().Length == 4)
                            {
                                this.txtEndTimee.Text = ("0" + shiftDetails.Rows[0]["EndTime"].ToString()).Replace(".", ":");
                            }
                            else
                            {
                                this.txtEndTimee.Text = shiftDetails.Rows[0]["EndTime"].ToString().Replace(".", ":");
                            }


                            txtShiftHours.Text = shiftDetails.Rows[0]["ShiftDuration"].ToString();
                            if (shiftDetails.Rows[0]["ShiftDuration"].ToString().Length == 4)
                            {
                                txtShiftHours.Text = "0" + shiftDetails.Rows[0]["ShiftDuration"].ToString();
                            }
                            else
                            {
                                txtShiftHours.Text = shiftDetails.Rows[0]["ShiftDuration"].ToString();
                            }
                            if (shiftDetails.Rows[0]["Break1Begun"].ToString().Length == 4)
                            {
                                this.txtBegin1Time.Text = "0" + shiftDetails.Rows[0]["Break1Begun"].ToString();
                            }
                            else
                            {
                                this.txtBegin1Time.Text = shiftDetails.Rows[0]["Break1Begun"].ToString();
                            }
                            if (shiftDetails.Rows[0]["Break1End"].ToString().Length == 4)
                            {
                                this.txtEnd1Time.Text = "0" + shiftDetails.Rows[0]["Break1End"].ToString();
                            }
                            else
                            {
                                this.txtEnd1Time.Text = shiftDetails.Rows[0]["Break1End"].ToString();
                            }
                            if (shiftDetails.Rows[0]["Break2Begun"].ToString().Length == 4)
                            {
                                this.txtBegin2Time.Text = "0" + shiftDetails.Rows[0]["Break2Begun"].ToString();
                            }
                            else
                            {
                                this.txtBegin2Time.Text = shiftDetails.Rows[0]["Break2Begun"].ToString();
                            }
                            if (shiftDetails.Rows[0]["Break2End"].ToString().Length == 4)
                            {
                                this.txtEnd2Time.Text = "0" + shiftDetails.Rows[0]["Break2End"].ToString();
                            }
                            else
                            {
                                this.txtEnd2Time.Text = shiftDetails.Rows[0]["Break2End"].ToString();
                            }
                            this.txtHrs1.Text = shiftDetails.Rows[0]["Break1Duration"].ToString();
                            this.txtHrs2.Text = shiftDetails.Rows[0]["Break2Duration"].ToString();
                        }
                        // Once an existing shift is shown, its code box is disabled and can't be
                        // edited.
                        this.txtShiftCode.Enabled = false;
                        // Both branches call the Break2 handler directly with a null sender and
                        // null arguments. The "0.00" branch also subscribes that handler to the
                        // checkbox's CheckedChanged event.
                        if (txtHrs1.Text == "0.00")
                        {
                            checkBox_Break2_CheckedChanged(null, null);
                            checkBox_Break2.CheckedChanged += this.checkBox_Break2_CheckedChanged;
                        }
                        else
                        {
                            checkBox_Break2_CheckedChanged(null, null);
                        }
                        // The same pattern, with txtHrs2 deciding how the Break1 handler is called
                        // and subscribed.
                        if (txtHrs2.Text == "0.00")
                        {
                            checkBox_Break1_CheckedChanged(null, null);
                            checkBox_Break1.CheckedChanged += this.checkBox_Break1_CheckedChanged;
                        }
                        else
                        {
                            checkBox_Break1_CheckedChanged(null, null);
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // A failure while the grid has no current cell is swallowed without a message. Any
                // other failure shows its text in an error box titled with the form's caption.
                if (gv_ShiftDetails.CurrentCell != null)
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }

        /// <summary>
        /// Closes the form without any prompt.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region Designer

        /// <summary>
        /// Controls created by InitializeComponent. In this file only the grid click handler writes
        /// to them.
        /// </summary>
        private CheckBox checkBox_L_WO_L;
        private CheckBox checkBox_AAA;
        private RadioButton rb_OTCal3;
        private RadioButton rb_OTCal2;
        private RadioButton rb_OTCal1;
        private Label lblHalfDayShift;
        private Label lblSecondWeekOffType;
        private Label lblSecondWeekOff;
        private Label lblFirstWeekOff;
        /// <summary>
        /// The four lookup combos are bound by the click handler to tables with the id in the first
        /// column and the shown name in the second.
        /// </summary>
        private ComboBox cb_HalfDayShift;
        private ComboBox cb_SecondWeekOffType;
        private ComboBox cb_SecondWeekOff;
        private ComboBox cb_FirstWeekOff;
        private Label label24;
        private Label label23;
        private Label label22;
        private Label label21;
        /// <summary>
        /// One checkbox for each number 1 to 5 that can appear in the SecondWeekOffDays list.
        /// </summary>
        private CheckBox checkBox_5thWeekOff;
        private CheckBox checkBox_3rdWeekOff;
        private CheckBox checkBox_2ndWeekOff;
        private CheckBox checkBox_4thWeekOff;
        private CheckBox checkBox_1stWeekOff;
        private Label lblSecondweekoffDays;
        private Label lblSecondWeekOffCondition;
        private Button btnClose;
        private Button btnDelete;
        private Button btnSave;
        private Button btnAdd;
        private Label lblNoPresentWeeklyOff;
        private Label lblMaxOTAllow;
        private Label lblMAxEarly;
        private Label lblRemoveDuplicate;
        private TextBox txtShiftName;
        private Label lblShifDur;
        private Label lblEndTime;
        private Label lblStartTime;

        private Label lblShiftCode;

        private Label lblShifName;


        /// <summary>
        /// Shift list; the click handler reads the shift id from the first cell of the current row.
        /// </summary>
        private DataGridView gv_ShiftDetails;



        /// <summary>
        /// Disabled by the click handler after a shift loads.
        /// </summary>
        private TextBox txtShiftCode;
        private CheckBox checkBox_Enable2shift;

        private Panel panel5_shiftName;

        private RadioButton rb_CalFirstInLastOutWithLunch;
        private RadioButton rb_CalFirstInLastOut;
        private RadioButton rb_CalAllInOut;

        private Label label2;
        /// <summary>
        /// Selected by index from the twoshiftinaday value.
        /// </summary>
        private ComboBox comboBox1;
        private Label label6;
        /// <summary>
        /// A ComboBox despite its name; the click handler sets its Text to a single-punch caption.
        /// </summary>
        private ComboBox checkBox_AbsentOnSinglePunch;
        private GroupBox label1;
        private GroupBox lblShiftInfo;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox lblOTCal;
        private GroupBox lblWorkingCall;
        private Panel ShiftAdvancedPermissionChk;
        private GroupBox groupBox4;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private CheckBox Select_All_Shift;
        private TextBox txtSearchShift;
        private CheckBox checkBox1;

        private CheckBox chkpunch;

        private GroupBox groupBox5;
        private Panel panel2;
        private Label label7;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Label label8;
        private Panel panel7;
        private Panel panel8;
        private Panel panel9;
        private Label label9;
        private Panel panel10;
        private Panel panel11;
        private Label label10;
        private Panel panel12;
        private Panel panel13;
        private Panel panel14;
        private GroupBox groupBox1;
        private Panel panel8_break;
        private Panel panel1;
        private Label lblBegin2;
        private CheckBox checkBox_Break2;
        private TextBox txtHrs2;
        private Label lblEnd2;
        private Label lblHr2;
        private Panel panel3;
        private Label label5;
        /// <summary>
        /// Second early and late limits. Stored text of four characters gets a leading zero, and
        /// "00.00" is used when reading fails.
        /// </summary>
        private MaskedTextBox txtmaxrate2;
        private Label label3;
        private MaskedTextBox txtmaxearly2;
        private Label label4;
        private CheckBox checkBox_Break1;
        private Label lblBegin1;
        private Label lblEnd1;
        private Label lblHr1;
        private TextBox txtHrs1;
        private Panel panel15;
        private Panel panel16;
        private Label label11;
        private Panel panel17;
        private Label label12;
        private Panel panel19;
        private Label label13;
        private Panel panel20;
        private Panel panel18;
        private Button button1;

        /// <summary>
        /// The click handler fills these masked boxes with stored times, padding four-character
        /// values with a leading zero.
        /// </summary>
        private MaskedTextBox txtStartTimee;
        private MaskedTextBox txtEndTimee;
        private MaskedTextBox txtRemoveDuplicatePunch;
        private MaskedTextBox txtShiftHours;
        private MaskedTextBox txtNoOfPresentForWeek;
        private MaskedTextBox txtMaxEarlyHrsAllow;
        private MaskedTextBox txtOverTimeAllow;
        private CheckBox chkEarlyignore;
        private MaskedTextBox txtBegin1Time;
        private MaskedTextBox txtEnd1Time;
        private MaskedTextBox txtBegin2Time;
        private MaskedTextBox txtEnd2Time;
        private Label Lblms2;

        #endregion Designer


    }
}
