/*
 * Lets a user pick companies, branches, departments, designations, employees and a date range,
 * then either opens a monthly attendance report viewer or writes raw machine punches from
 * Tran_MachineRawpunch to a text file. The constructor redefines stored procedures that join
 * attendance rows with the ids held in Temp_EmpId. Load translates captions, checks the user's
 * rights, fills the five checked lists and places the form. Selection changes cascade through
 * fillBranch, Filldepartment, fillemployee and fillemployeeDesig, each of which rewrites the
 * static filter fragments qry1 to qry4 before splicing them into SQL. Show Report refills
 * Temp_EmpId, stores the dates in Database.rptfrdt and Database.rpttodt and the report key in
 * GlobalVariable.ReportName, and only then shows a viewer picked by Database.language, with most
 * queries written twice: Access when Database.dbtype is "MS ACCESS", SQL Server otherwise.
 */
using TelreVo;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Zaltezo._7
{
    /// <summary>
    /// Selection state lives in the controls; results leave the form only through its public static
    /// fields, static members of Database and GlobalVariable, the Temp_EmpId table and exported
    /// text files.
    /// </summary>
    public class MonthlyUpdated : Form
    {
        /// <summary>
        /// Static, so shared by every instance of the form; Load resets both to zero each time any
        /// instance loads.
        /// </summary>
        public static TimeSpan totaltime;
        public static TimeSpan totaltime1;

        /// <summary>
        /// Static SQL filter fragments shared by every instance, rewritten by each builder method
        /// before use, so their content reflects whichever method ran last. In most paths qry1 is
        /// the company clause, qry2 the branch clause, qry3 the department clause and qry4 the
        /// designation clause, each shaped like "and BranchID in(4,7)" so they can be appended one
        /// after another to a WHERE clause. fillBranch and Filldepartment start qry1 with no
        /// leading And, and the few-employee path of Show Report leaves the last checked employee
        /// id in qry4.
        /// </summary>
        public static string qry1;
        public static string qry2;
        public static string qry3;
        public static string qry4 = "";

        private GroupBox panel3_titleSele;
        private TextBox txtSearchEmployee;
        private Panel panel2_SelectionBy;
        private Panel panel7_Employee;
        private CheckBox checkBox5;
        /// <summary>
        /// Employee list; it is bound to tables whose first column is empid, which Show Report
        /// reads back as row[0] of each checked DataRowView. It is enabled only while Few Employee
        /// is chosen.
        /// </summary>
        private CheckedListBox chkemployeelist;
        private RadioButton optFewEmployee;
        private RadioButton optAllemployee;
        private Panel panel6_Designation;
        private CheckBox checkBox4;
        /// <summary>
        /// Designation list, bound in Load to mst_designation; the first column of each row
        /// supplies the ids for the DesigId clause built in Show Report and fillemployeeDesig.
        /// </summary>
        private CheckedListBox ChkDesignationList;
        /// <summary>
        /// With radioButton1 below, chooses whether the DesigId clause uses only the checked
        /// designations (this one) or every listed designation (radioButton1, which also ticks them
        /// all).
        /// </summary>
        private RadioButton optFewEmployee0;
        private RadioButton radioButton1;
        private Panel panel5_Department;
        private CheckBox checkBox3;
        /// <summary>
        /// Department list; the first column of its bound table supplies the ids of the deptid
        /// clause.
        /// </summary>
        private CheckedListBox chkdepartmentlist;
        /// <summary>
        /// This pair governs the department list: optfewDesignation limits the deptid clause to
        /// checked rows, while AllDesignation uses every row and ticks them all when it is
        /// selected.
        /// </summary>
        private RadioButton optfewDesignation;
        private RadioButton AllDesignation;
        private Panel panel4_Branch;
        private CheckBox CheckBox2;
        /// <summary>
        /// Branch list. Load binds it to BranchId and Branch_name, but fillBranch and
        /// SelectAllCommany bind it to "Select *", so there the column order of Mst_Branch decides
        /// which column is shown and which is read back as the id.
        /// </summary>
        private CheckedListBox Chkshiftlist;
        /// <summary>
        /// Allshift1 limits the BranchID clause to checked branches and makes Filldepartment query
        /// by them; Allshift uses every listed branch and ticks them all when selected.
        /// </summary>
        private RadioButton Allshift1;
        private RadioButton Allshift;
        private Panel panel1_Company;
        private CheckBox CheckBox1;
        /// <summary>
        /// Company list, bound only when Database.Company_Per is non-empty; its first column is
        /// CompanyId.
        /// </summary>
        private CheckedListBox chkcompanylist;
        /// <summary>
        /// FewCompany limits the company clause to checked rows and makes fillBranch reload
        /// branches; SelectAllCommany uses every listed company and reloads all permitted branches.
        /// </summary>
        private RadioButton FewCompany;
        private RadioButton SelectAllCommany;
        private GroupBox lblSelectionby;
        private Button btnClose;
        /// <summary>
        /// Load gives both pickers the Custom format "MM/dd/yyyy"; Show Report cuts their Text at
        /// fixed offsets 0, 3 and 6, so the format must keep a two-digit month, a two-digit day and
        /// a four-digit year in that order.
        /// </summary>
        private DateTimePicker txttodate;
        private DateTimePicker txtdate;
        private Label lblDate1;
        private Button btn_ShowReport;
        private Label lbldate2;
        private CheckBox chknewwindow;
        /// <summary>
        /// Report choices. Those inside groupBox1 exclude each other, and Show Report maps the
        /// checked one to a report key. RdAttendanceSummary, RdDouleShift_Performance and
        /// RdVerticalPerformance are added to the form itself and start hidden, so they form a
        /// separate radio group in which none is checked.
        /// </summary>
        private RadioButton optmonthlyperformence;
        private RadioButton optmonthlyabsent;
        private RadioButton optmonthlypresent;
        private RadioButton optmonthlyattendence;
        private RadioButton MonthlyPunhingreport;
        private RadioButton RdMonthlyLeaveDetails;
        private RadioButton RdAttendanceVertical;
        private RadioButton RdAttendanceSummary;
        /// <summary>
        /// radioButton3 and radioButton2 skip the report viewer and export raw machine punches to a
        /// text file, each in its own layout.
        /// </summary>
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton optmonthlymachinerowpunch;
        private RadioButton optmonthlyOvertimesumay;
        private RadioButton RdDouleShift_Performance;
        private RadioButton optmonthlylatearrival;
        private RadioButton optmonthlymanualpunch;
        private RadioButton optmispunch;
        private RadioButton RdVerticalPerformance;
        private RadioButton optmonthlyearlydeparture;
        /// <summary>
        /// Hidden grid, bound only so the export code can walk query rows cell by cell while
        /// building the text.
        /// </summary>
        private DataGridView dataGridView1;
        /// <summary>
        /// Supplies the export path; Show Report appends ".txt" to whatever name is chosen.
        /// </summary>
        private SaveFileDialog saveFileDialog1;
        private GroupBox groupBox1;
        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Builds the controls, then redefines two stored procedures on Database._WF_APPLICATION.
        /// Both statements share one try with an empty catch, so a failure of the first skips the
        /// second and the form still opens.
        /// </summary>
        public MonthlyUpdated()
        {
            // Must run first: every later step, here and in Load, reads or sets these controls.
            InitializeComponent();
            try
            {
                // ALTER replaces an existing Select_MonthlySubPerformanceReport_Smartime and fails
                // if none exists. The body returns one row per attendance day for each employee in
                // Temp_EmpId, so its output depends on what Show Report last wrote there. Dates
                // are compared as style-112 text (yyyymmdd), which ignores the time part. Break
                // columns format minute differences as hours and minutes, e.g. 75 minutes gives
                // "01 : 15", and LunchIn sums both breaks' positive minutes over the whole range
                // for each employee.
                Database.ExecuteText(Database._WF_APPLICATION, " Alter  procedure [dbo].[Select_MonthlySubPerformanceReport_Smartime]               @fordate smalldatetime,   @ToDate smallDatetime  as  begin SELECT  me.EmpCode AS PayCode,me.Empname, dept.Dept_name,                ta.presentvalue,Ta.OTDuration as OverTime, ta.absentvalue,ta.leaveValue as Leave,Ta.SHIFTATTENDED AS Shift,ta.HoursWorked as  Hours_Worked,                 Holiday_Value as Holiday, Wo_Value as WO,CONVERT(char(5), SHIFTSTARTTIME,108) AS [ShiftStartTime],             Ta.IN1 AS [InTime],                Ta.OUT2 AS [OutTime], dbo.convertTime(Ta.HOURSWORKED) AS [HoursWorks],BSalary,            Ta.STATUS AS Status,                  dbo.convertTime(Ta.LATEARRIVAL) AS [LateArrival],Ta.LATEARRIVAL as [Clatearrival],  dbo.convertTime(Ta.OTDURATION) AS [OTDuration1],                 ta.otduration as [cotduration],           (+right('0'+CAST(((select DATEDIFF(MINUTE,CONVERT(char(5),         Break1in,108),CONVERT(char(5), Break1Out,108))) / 60)  AS VARCHAR(2)), 2) + ' : ' +RIGHT('0'+CAST(((select DATEDIFF(MINUTE,CONVERT(char(5),      Break1in,108),CONVERT(char(5), Break1Out,108))) % 60)  AS VARCHAR(2)), 2)) AS [LunchOut],        isnull((Select sum(isnull(DATEDIFF( MI ,Break1in,Break1Out),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF( MI ,Break1in,Break1Out)>0)      ),0)      +      isnull((Select sum(isnull(DATEDIFF ( MI , Break2in,Break2Out),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF ( MI , Break2in,Break2Out)>0)      ),0)           AS [LunchIn],             dbo.convertTime(Ta.EARLYARRIVAL) AS [EarlyArrival],Ta.EARLYARRIVAL  as [earlyarrival1],                   dbo.convertTime(Ta.EARLYDEPARTURE) AS [EarlyDeparture], ta.earlydeparture as [cearlydeparture],dbo.convertTime(Ta.EXCLUNCHHOURS) AS [ExcessLunchHour],dbo.convertTime(Ta.OTDURATION) AS [OTDuration], Ta.OTAMOUNT AS [OTAmount], dbo.convertTime(Ta.OSDURATION) AS [OverStay], ta.dateoffice as PerformanceDate, Ta.LEAVECODE as Leave1 , Ta.TOTALLOSSHRS,dbo.convertTime(datediff(mi,out1,in2)) as AccessLunch,dbo.convertTime(datediff(mi,LUNCHSTARTTIME,LUNCHENDTIME)) as BreakTime,      dbo.convertTime((datediff(mi,out1,in2))-(datediff(mi,LUNCHSTARTTIME,LUNCHENDTIME))) as timeloss, Ta.LUNCHEARLYDEPARTURE, Ta.LUNCHLATEARRIVAL      ,ta.LEAVEVALUE as Cleave,ta.ABSENTVALUE as CAbsent,ta.presentvalue as Cpresent,(select count(*) from  Temp_EmpId) as TotalEmp , Day(dateoffice) as Days,isnull(Right(CONVERT(VARCHAR(5),Ta.IN1,108),7),'') AS [InTime1] ,        Ta.OUT2 AS OutTime1,Branch_Name ,c.CompanyNAme,c.address as CompanyAddress,                                    convert(char(10),@fordate,103) as temp1,                 convert(char(10),@ToDate,103) as temp2,                 left(DATENAME(dw,dateoffice),3)  as temp3,                        (+LEFT('0' + CAST(((select DATEDIFF(MINUTE,CONVERT(char(5), Break2Shiftin,108),CONVERT(char(5), Break2Shiftout,108))) / 60)  AS VARCHAR(2)), 2) + ' : '         +RIGHT('0' + CAST(((select DATEDIFF(MINUTE,CONVERT(char(5), Break2Shiftin,108),CONVERT(char(5), Break2Shiftout,108))) % 60)  AS VARCHAR(2)), 2))          as temp4,                    (+RIGHT('0' + CAST(((select DATEDIFF(MINUTE,CONVERT(char(5), Break1Shiftin,108),CONVERT(char(5), Break1Shiftout,108))) / 60)  AS VARCHAR(2)), 2) +         ' : '         +RIGHT('0' + CAST(((select DATEDIFF(MINUTE,CONVERT(char(5), Break1Shiftin,108),CONVERT(char(5), Break1Shiftout,108))) % 60)  AS VARCHAR(2)), 2))         as temp5,                    (CAST(((select DATEDIFF(MINUTE,CONVERT(char(5), Break2in,108),CONVERT(char(5),         Break2Out,108))) / 60) AS VARCHAR(8)) + ' : ' +RIGHT('0' + CAST(((select DATEDIFF(MINUTE,CONVERT(char(5),         Break2in,108),CONVERT(char(5), Break2Out,108))) % 60)  AS VARCHAR(2)), 2)) as temp7,            ''     as temp10,(+right('0'+CAST(((select DATEDIFF(MINUTE,CONVERT(char(5), Break2in,108),CONVERT(char(5), Break2Out,108))) / 60)  AS VARCHAR(2)), 2) + ' : ' +RIGHT('0'+ CAST(((select DATEDIFF(MINUTE,CONVERT(char(5),         Break2in,108),CONVERT(char(5), Break2Out,108))) % 60)  AS VARCHAR(2)), 2)) as  temp16,CONVERT(char(5), Break1Shiftin,108) as temp11,CONVERT(char(5), Break1Shiftout,108) as temp12,        CONVERT(char(5), Break1in,108) as temp6 , CONVERT(char(5), Break1Out,108) as temp8,CONVERT(char(5), Break2Shiftin,108) as temp13, CONVERT(char(5), Break2Shiftout,108) as temp14,                CONVERT(char(5), Break2in,108) as temp9, CONVERT(char(5), Break2Out,108) as temp15, dbo.convertTime((Select DATEDIFF (mi  ,Break1Shiftin,Break1in  ) from Tran_Attendance  p where p.EmpId=ta.EmpId  and      p.RowId=ta.RowId )) as temp17,dbo.convertTime((Select DATEDIFF (mi  ,Break1Out,Break1Shiftout  ) from Tran_Attendance  p where p.EmpId=ta.EmpId  and      p.RowId=ta.RowId )) as temp18, dbo.convertTime((Select DATEDIFF (mi  ,Break1in,Break1Shiftin) from Tran_Attendance  p where p.EmpId=ta.EmpId  and      p.RowId=ta.RowId )) as temp19, dbo.convertTime((Select DATEDIFF (mi  ,Break1Shiftout,Break1Out) from Tran_Attendance  p where p.EmpId=ta.EmpId  and      p.RowId=ta.RowId )) as temp20,  dbo.convertTime((Select DATEDIFF (mi  ,Break2Shiftin,Break2in ) from Tran_Attendance  p where p.EmpId=ta.EmpId  and      p.RowId=ta.RowId )) as temp21,  dbo.convertTime((Select DATEDIFF (mi  ,Break2Out,Break2Shiftout ) from Tran_Attendance  p where p.EmpId=ta.EmpId  and      p.RowId=ta.RowId )) as temp22,  dbo.convertTime((Select DATEDIFF (mi  ,Break2in,Break2Shiftin ) from Tran_Attendance  p where p.EmpId=ta.EmpId  and      p.RowId=ta.RowId )) as temp23, dbo.convertTime((Select DATEDIFF ( MI , Break2Shiftout  , Break2Out) from Tran_Attendance  p where p.EmpId=ta.EmpId  and       p.RowId=ta.RowId )) as temp24,  dbo.convertTime(isnull((Select sum(isnull(DATEDIFF( MI ,Break1Shiftin,Break1in),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF( MI ,Break1Shiftin,Break1in)>0)      ),0) + isnull((Select sum(isnull(DATEDIFF ( MI , Break2Shiftin,Break2in),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF ( MI , Break2Shiftin,Break2in)>0)      ),0))  as temp25,    dbo.convertTime( isnull((Select sum(isnull(DATEDIFF( MI ,Break1Out,Break1Shiftout),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF( MI ,Break1Out,Break1Shiftout)>0)      ),0)  +    isnull((Select sum(isnull(DATEDIFF ( MI , Break2Out,Break2Shiftout),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF ( MI , Break2Out,Break2Shiftout)>0)      ),0)  )  as temp26, dbo.convertTime(isnull((Select sum(isnull(DATEDIFF( MI ,Break1in,Break1Shiftin),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF( MI ,Break1in,Break1Shiftin)>0)      ),0)      + isnull((Select sum(isnull(DATEDIFF ( MI , Break2in,Break2Shiftin),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF ( MI , Break2in,Break2Shiftin)>0)      ),0)     )  as temp27,dbo.convertTime(      isnull((Select sum(isnull(DATEDIFF( MI ,Break1Shiftout,Break1Out),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF( MI ,Break1Shiftout,Break1Out)>0)      ),0)  +      isnull((Select sum(isnull(DATEDIFF ( MI , Break2Shiftout,Break2Out),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF ( MI , Break2Shiftout,Break2Out)>0)      ),0)  ) as temp28, isnull((Select sum(isnull(DATEDIFF( MI ,Break1Shiftin,Break1Shiftout),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112)       ),0)     +  isnull((Select sum(isnull(DATEDIFF ( MI , Break2Shiftin,Break2Shiftout),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112)      ),0)  as temp29    FROM dbo.Tran_Attendance AS Ta , dbo.Mst_Employee AS me, dbo.Mst_Department DEPT,Temp_EmpId as e, Mst_Branch as  b,Mst_Company as c  WHERE me.empid =ta.empid and  me.empid =e.empid and me.deptid =dept.deptid   and  convert(varchar,ta.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112)    And  me.Branchid=b.branchID And me.CompanyId=c.CompanyID      order By me.empid,ta.dateoffice                          end ");
                // CREATE adds a Single variant with the same body. SQL Server rejects CREATE when
                // the name already exists, so after the first successful run this call throws and
                // the empty catch absorbs it. In the body, temp29 sums the scheduled break minutes
                // for both breaks over the range without the positive-only filter that temp25 to
                // temp28 apply.
                Database.ExecuteText(Database._WF_APPLICATION, " Create  procedure [dbo].[Select_MonthlySubPerformanceReport_SmartimeSingle]                                                      @fordate smalldatetime,   @ToDate smallDatetime  as  begin SELECT  me.EmpCode AS PayCode,me.Empname, dept.Dept_name,                ta.presentvalue,Ta.OTDuration as OverTime, ta.absentvalue,ta.leaveValue as Leave,Ta.SHIFTATTENDED AS Shift,ta.HoursWorked as  Hours_Worked,                 Holiday_Value as Holiday, Wo_Value as WO,CONVERT(char(5), SHIFTSTARTTIME,108) AS [ShiftStartTime], Ta.IN1 AS [InTime], Ta.OUT2 AS [OutTime], dbo.convertTime(Ta.HOURSWORKED) AS [HoursWorks],BSalary,            Ta.STATUS AS Status,                  dbo.convertTime(Ta.LATEARRIVAL) AS [LateArrival],Ta.LATEARRIVAL as [Clatearrival],  dbo.convertTime(Ta.OTDURATION) AS [OTDuration1],                 ta.otduration as [cotduration],           (+right('0'+CAST(((select DATEDIFF(MINUTE,CONVERT(char(5),         Break1in,108),CONVERT(char(5), Break1Out,108))) / 60)  AS VARCHAR(2)), 2) + ' : ' +RIGHT('0'+CAST(((select DATEDIFF(MINUTE,CONVERT(char(5),      Break1in,108),CONVERT(char(5), Break1Out,108))) % 60)  AS VARCHAR(2)), 2)) AS [LunchOut],        isnull((Select sum(isnull(DATEDIFF( MI ,Break1in,Break1Out),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF( MI ,Break1in,Break1Out)>0)      ),0)      +      isnull((Select sum(isnull(DATEDIFF ( MI , Break2in,Break2Out),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF ( MI , Break2in,Break2Out)>0)      ),0)           AS [LunchIn],             dbo.convertTime(Ta.EARLYARRIVAL) AS [EarlyArrival],Ta.EARLYARRIVAL  as [earlyarrival1],                   dbo.convertTime(Ta.EARLYDEPARTURE) AS [EarlyDeparture], ta.earlydeparture as [cearlydeparture],dbo.convertTime(Ta.EXCLUNCHHOURS) AS [ExcessLunchHour],dbo.convertTime(Ta.OTDURATION) AS [OTDuration], Ta.OTAMOUNT AS [OTAmount], dbo.convertTime(Ta.OSDURATION) AS [OverStay], ta.dateoffice as PerformanceDate, Ta.LEAVECODE as Leave1 , Ta.TOTALLOSSHRS,dbo.convertTime(datediff(mi,out1,in2)) as AccessLunch,dbo.convertTime(datediff(mi,LUNCHSTARTTIME,LUNCHENDTIME)) as BreakTime,      dbo.convertTime((datediff(mi,out1,in2))-(datediff(mi,LUNCHSTARTTIME,LUNCHENDTIME))) as timeloss, Ta.LUNCHEARLYDEPARTURE, Ta.LUNCHLATEARRIVAL      ,ta.LEAVEVALUE as Cleave,ta.ABSENTVALUE as CAbsent,ta.presentvalue as Cpresent,(select count(*) from  Temp_EmpId) as TotalEmp , Day(dateoffice) as Days,isnull(Right(CONVERT(VARCHAR(5),Ta.IN1,108),7),'') AS [InTime1] ,        Ta.OUT2 AS OutTime1,Branch_Name ,c.CompanyNAme,c.address as CompanyAddress,                                    convert(char(10),@fordate,103) as temp1,                 convert(char(10),@ToDate,103) as temp2,                 left(DATENAME(dw,dateoffice),3)  as temp3,                        (+LEFT('0' + CAST(((select DATEDIFF(MINUTE,CONVERT(char(5), Break2Shiftin,108),CONVERT(char(5), Break2Shiftout,108))) / 60)  AS VARCHAR(2)), 2) + ' : '         +RIGHT('0' + CAST(((select DATEDIFF(MINUTE,CONVERT(char(5), Break2Shiftin,108),CONVERT(char(5), Break2Shiftout,108))) % 60)  AS VARCHAR(2)), 2))          as temp4,                    (+RIGHT('0' + CAST(((select DATEDIFF(MINUTE,CONVERT(char(5), Break1Shiftin,108),CONVERT(char(5), Break1Shiftout,108))) / 60)  AS VARCHAR(2)), 2) +         ' : '         +RIGHT('0' + CAST(((select DATEDIFF(MINUTE,CONVERT(char(5), Break1Shiftin,108),CONVERT(char(5), Break1Shiftout,108))) % 60)  AS VARCHAR(2)), 2))         as temp5,                    (CAST(((select DATEDIFF(MINUTE,CONVERT(char(5), Break2in,108),CONVERT(char(5),         Break2Out,108))) / 60) AS VARCHAR(8)) + ' : ' +RIGHT('0' + CAST(((select DATEDIFF(MINUTE,CONVERT(char(5),         Break2in,108),CONVERT(char(5), Break2Out,108))) % 60)  AS VARCHAR(2)), 2)) as temp7,            ''     as temp10,(+right('0'+CAST(((select DATEDIFF(MINUTE,CONVERT(char(5), Break2in,108),CONVERT(char(5), Break2Out,108))) / 60)  AS VARCHAR(2)), 2) + ' : ' +RIGHT('0'+ CAST(((select DATEDIFF(MINUTE,CONVERT(char(5),         Break2in,108),CONVERT(char(5), Break2Out,108))) % 60)  AS VARCHAR(2)), 2)) as  temp16,CONVERT(char(5), Break1Shiftin,108) as temp11,CONVERT(char(5), Break1Shiftout,108) as temp12,        CONVERT(char(5), Break1in,108) as temp6 , CONVERT(char(5), Break1Out,108) as temp8,CONVERT(char(5), Break2Shiftin,108) as temp13, CONVERT(char(5), Break2Shiftout,108) as temp14,                CONVERT(char(5), Break2in,108) as temp9, CONVERT(char(5), Break2Out,108) as temp15, dbo.convertTime((Select DATEDIFF (mi  ,Break1Shiftin,Break1in  ) from Tran_Attendance  p where p.EmpId=ta.EmpId  and      p.RowId=ta.RowId )) as temp17,dbo.convertTime((Select DATEDIFF (mi  ,Break1Out,Break1Shiftout  ) from Tran_Attendance  p where p.EmpId=ta.EmpId  and      p.RowId=ta.RowId )) as temp18, dbo.convertTime((Select DATEDIFF (mi  ,Break1in,Break1Shiftin) from Tran_Attendance  p where p.EmpId=ta.EmpId  and      p.RowId=ta.RowId )) as temp19, dbo.convertTime((Select DATEDIFF (mi  ,Break1Shiftout,Break1Out) from Tran_Attendance  p where p.EmpId=ta.EmpId  and      p.RowId=ta.RowId )) as temp20,  dbo.convertTime((Select DATEDIFF (mi  ,Break2Shiftin,Break2in ) from Tran_Attendance  p where p.EmpId=ta.EmpId  and      p.RowId=ta.RowId )) as temp21,  dbo.convertTime((Select DATEDIFF (mi  ,Break2Out,Break2Shiftout ) from Tran_Attendance  p where p.EmpId=ta.EmpId  and      p.RowId=ta.RowId )) as temp22,  dbo.convertTime((Select DATEDIFF (mi  ,Break2in,Break2Shiftin ) from Tran_Attendance  p where p.EmpId=ta.EmpId  and      p.RowId=ta.RowId )) as temp23, dbo.convertTime((Select DATEDIFF ( MI , Break2Shiftout  , Break2Out) from Tran_Attendance  p where p.EmpId=ta.EmpId  and       p.RowId=ta.RowId )) as temp24,  dbo.convertTime(isnull((Select sum(isnull(DATEDIFF( MI ,Break1Shiftin,Break1in),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF( MI ,Break1Shiftin,Break1in)>0)      ),0) + isnull((Select sum(isnull(DATEDIFF ( MI , Break2Shiftin,Break2in),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF ( MI , Break2Shiftin,Break2in)>0)      ),0))  as temp25,    dbo.convertTime( isnull((Select sum(isnull(DATEDIFF( MI ,Break1Out,Break1Shiftout),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF( MI ,Break1Out,Break1Shiftout)>0)      ),0)  +    isnull((Select sum(isnull(DATEDIFF ( MI , Break2Out,Break2Shiftout),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF ( MI , Break2Out,Break2Shiftout)>0)      ),0)  )  as temp26, dbo.convertTime(isnull((Select sum(isnull(DATEDIFF( MI ,Break1in,Break1Shiftin),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF( MI ,Break1in,Break1Shiftin)>0)      ),0)      + isnull((Select sum(isnull(DATEDIFF ( MI , Break2in,Break2Shiftin),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF ( MI , Break2in,Break2Shiftin)>0)      ),0)     )  as temp27,dbo.convertTime(      isnull((Select sum(isnull(DATEDIFF( MI ,Break1Shiftout,Break1Out),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF( MI ,Break1Shiftout,Break1Out)>0)      ),0)  +      isnull((Select sum(isnull(DATEDIFF ( MI , Break2Shiftout,Break2Out),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112) and (DATEDIFF ( MI , Break2Shiftout,Break2Out)>0)      ),0)  ) as temp28, isnull((Select sum(isnull(DATEDIFF( MI ,Break1Shiftin,Break1Shiftout),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112)       ),0)     +  isnull((Select sum(isnull(DATEDIFF ( MI , Break2Shiftin,Break2Shiftout),0)) from Tran_Attendance  p  where p.EmpId=ta.EmpId  and        convert(varchar,p.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112)      ),0)  as temp29    FROM dbo.Tran_Attendance AS Ta , dbo.Mst_Employee AS me, dbo.Mst_Department DEPT,Temp_EmpId as e, Mst_Branch as  b,Mst_Company as c  WHERE me.empid =ta.empid and  me.empid =e.empid and me.deptid =dept.deptid   and  convert(varchar,ta.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112)    And  me.Branchid=b.branchID And me.CompanyId=c.CompanyID      order By me.empid,ta.dateoffice                          end ");
            }
            catch (Exception)
            {


            }
        }
        private void pictureBox_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pictureBox_Cancel_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pictureBox_Cancel_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Clears the shared form name and index. Close returns to this method, so the index
            // reset after it still runs.
            Database.formname = "";
            Close();
            Database.index = 0;

        }

        /// <summary>
        /// Returns the Base64 text of the UTF-8 bytes of password, e.g. "abc" becomes "YWJj";
        /// Decryptdata turns it back exactly. A null argument throws at password.Length.
        /// </summary>
        private string Encryptdata(string password)
        {
            string pwd = String.Empty;
            byte[] encode = new byte[password.Length];
            encode = Encoding.UTF8.GetBytes(password);
            pwd = Convert.ToBase64String(encode);
            return pwd;
        }

        private void checklic()
        {
            try
            {
                  try
                {
                    Database.ExecuteText(Database.constr, "Alter table  config Add    Totalemployee varchar(200)");
                    Database.ExecuteText(Database.constr, "update dbo.Config  set  Totalemployee='" + Encryptdata("500") + "'");
                }
                  catch (Exception)
                  {


                  }
                DataTable result = Database.ExecuteTextDataTable(Database.constr, "select  * from  config  where ID=(select MAX(Id) from config)");
                if (result.Rows.Count > 0)
                {
                    Database.users = Decryptdata(result.Rows[0]["Totalemployee"].ToString()).Trim();    

                    DateTime fDat = DateTime.Parse(Decryptdata(result.Rows[0]["FDate"].ToString()));
                    int frmDat = DateTime.Now.Subtract(fDat).Days;
                    if (frmDat > 365)
                    {
                    }
                }
                else
                {
                    Licence l = new Licence();
                    l.Show();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reverses Encryptdata: Base64 text to bytes, then UTF-8 bytes to characters, so "YWJj"
        /// gives "abc". Text that is not valid Base64 makes Convert.FromBase64String throw a
        /// FormatException.
        /// </summary>
        private string Decryptdata(string encryptpwd)
        {
            string decryptpwd = string.Empty;
            UTF8Encoding encodepwd = new UTF8Encoding();
            Decoder Decode = encodepwd.GetDecoder();
            Byte[] todecode_byte = Convert.FromBase64String(encryptpwd);
            // Counting first sizes the char array exactly, so GetChars fills it with no spare
            // slots; multi-byte characters make the count smaller than the byte length.
            int charCount = Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
            char[] decoded_char = new char[charCount];
            Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
            decryptpwd = new String(decoded_char);
            return decryptpwd;
        }

        private void checkall()
        {
            if (SelectAllCommany.Checked == true)
            {
                for (int i = 0; i < chkcompanylist.Items.Count; i++)
                {
                    chkcompanylist.SetItemChecked(i, true);
                }
            }
            if (Allshift.Checked == true)
            {
                for (int i = 0; i < Chkshiftlist.Items.Count; i++)
                {
                    Chkshiftlist.SetItemChecked(i, true);
                }
            }
            if (AllDesignation.Checked == true)
            {
                for (int i = 0; i < chkdepartmentlist.Items.Count; i++)
                {
                    chkdepartmentlist.SetItemChecked(i, true);
                }
            }
            if (optAllemployee.Checked == true)
            {
                for (int i = 0; i < chkemployeelist.Items.Count; i++)
                {
                    chkemployeelist.SetItemChecked(i, true);
                }
            }
        }

        /// <summary>
        /// Closes the form unless id 43 appears in the user's comma-separated rights list. Any
        /// exception also closes it, for example a null Database.uid, no Mst_user row, a
        /// non-numeric entry, or an empty entry from a leading or doubled comma.
        /// </summary>
        private void CheckRights()
        {
            DataTable dt;
            string Rights = "";
            try
            {
                // A uid of "emp" gets a fixed rights list instead of a database lookup.
                if (Database.uid.ToString() != "emp")
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dt = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
                    }
                    else
                    {
                        dt = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
                    }
                    // Only the first returned row is read; with no rows this indexing throws and
                    // the catch closes the form.
                    Rights = dt.Rows[0]["per"].ToString();
                }
                else
                {
                    Rights = "21,42,43,52,27";
                }
                string entry = "";
                int formid = 43;
                bool hasRight = false;
                // Walks the rights text one character at a time, collecting characters into entry
                // and comparing at each comma. Spaces become empty strings after Trim, so "21, 43"
                // still yields 43. For "21,42,43,52,27" the loop compares 21, 42, 43 and 52, and
                // 43 sets hasRight.
                foreach (var element in Rights)
                {
                    if (element.ToString() == ",")
                    {
                        // Convert.ToInt32 throws on an empty entry and on any non-digit text; the
                        // outer catch then closes the form.
                        if (formid == Convert.ToInt32(entry))
                        {
                            hasRight = true;
                        }
                        entry = "";
                    }
                    else
                    {
                        entry += element.ToString().Trim();
                    }
                }
                // The last entry has no trailing comma, so it is compared after the loop; for
                // "21,42,43,52,27" that is 27. The length test keeps a trailing comma from sending
                // "" to Convert.ToInt32.
                if (entry.Length > 0 && formid == Convert.ToInt32(entry))
                {
                    hasRight = true;
                }
                if (hasRight == false)
                {
                    // Called from Load, so Close is requested during loading; Load continues with
                    // its remaining steps afterwards.
                    Close();
                }
            }
            catch (Exception)
            {
                Close();
            }
        }

        /// <summary>
        /// Sets captions from Database.language; a value with no matching branch leaves the
        /// designer captions in place, which includes Portuguese and vietnamese even though Show
        /// Report has viewers for them. Not every branch covers every control: only the Korean one
        /// sets chknewwindow, and it leaves RdVerticalPerformance and RdDouleShift_Performance as
        /// designed.
        /// </summary>
        private void SetLanguage()
        {
            if(Database.language=="English")
            {
                lblSelectionby.Text = "Monthly Report";
                lblDate1.Text = "From";
                lbldate2.Text = "To";
                optmonthlyperformence.Text = "Performance";
                RdVerticalPerformance.Text = "Attendance Details for Single";
                RdDouleShift_Performance.Text = "Dual Shift Performance";
                optmonthlyattendence.Text = "Attendance";
                optmonthlypresent.Text = "Present";
                optmonthlyabsent.Text = "Absent";
                optmonthlyearlydeparture.Text = "Early Departure";
                optmonthlymanualpunch.Text = "Manual Punch";
                optmonthlyOvertimesumay.Text = "OT Summary";
                RdMonthlyLeaveDetails.Text = "Leave Details";
                optmonthlymachinerowpunch.Text = "Machine Punch";
                MonthlyPunhingreport.Text = "Monthly In-Out";
                optmispunch.Text = "Missing Punch";
                optmonthlylatearrival.Text = "Late Arrival";
                btn_ShowReport.Text = "Show Report";
                btnClose.Text = "Close";
                SelectAllCommany.Text = "All Company";
                FewCompany.Text = "Few Company";
                CheckBox1.Text = "SelectAll/De-Select All";
                Allshift.Text = "All Branch";
                Allshift1.Text = "Few Branch";
                CheckBox2.Text = "SelectAll/De-Select All";
                AllDesignation.Text = "All Department";
                optfewDesignation.Text = "Few Department";
                checkBox3.Text = "SelectAll/De-Select All";
                radioButton1.Text = "All Designation";
                optFewEmployee0.Text = "Few Designation";
                checkBox4.Text = "SelectAll/De-Select All";
                optAllemployee.Text = "All Employee";
                optFewEmployee.Text = "Few Employee";
                checkBox5.Text = "SelectAll/De-Select All";
            }
            else if (Database.language == "Korea")
            {
                lblSelectionby.Text = " 월별 보고서";
                lblDate1.Text = "보고서 날짜";
                chknewwindow.Text = "새 창에서 보고서 보기";
                lbldate2.Text = "종료일";
                CheckBox1.Text = "전체 선택/ 전체 선택 해제";
                checkBox3.Text = "전체 선택/ 전체 선택 해제";
                CheckBox2.Text = "전체 선택/ 전체 선택 해제";
                checkBox4.Text = "전체 선택/ 전체 선택 해제";
                checkBox5.Text = "전체 선택/ 전체 선택 해제";
                SelectAllCommany.Text = "모든 회사";
                FewCompany.Text = "소수 회사";
                Allshift.Text = "모든 지점";
                Allshift1.Text = "소수 지점";
                AllDesignation.Text = "모든 부서";
                optfewDesignation.Text = "소수 부서";
                radioButton1.Text = "모든 직급";
                optFewEmployee0.Text = "소수 직합";
                optAllemployee.Text = "모든 직원 ";
                optFewEmployee.Text = "소수 직원";
                optmonthlyperformence.Text = "행사";
                optmonthlyattendence.Text = "근태";
                optmonthlypresent.Text = "출근";
                optmonthlyabsent.Text = "결근";
                optmonthlyearlydeparture.Text = "조퇴";
                optmispunch.Text = "태깅 누락";
                optmonthlymanualpunch.Text = "수동 태깅";
                optmonthlyOvertimesumay.Text = "초과근무 요약";
                RdMonthlyLeaveDetails.Text = "연차 세부 사항";
                optmonthlymachinerowpunch.Text = "기기 태깅";
                MonthlyPunhingreport.Text = "월별 외출-복귀 보고서";
                optmonthlylatearrival.Text = "지각";
                btn_ShowReport.Text = "보고서 보기";
                btnClose.Text = "취소";
            }
            else if (Database.language == "Arabic")
            {
                lblSelectionby.Text = "التقرير الشهري";
                lblDate1.Text = "تاريخ التقرير";
                lbldate2.Text = "ان يذهب في موعد";
                optmonthlyperformence.Text = "أداء";
                RdVerticalPerformance.Text = "فيرتيكل الأداء";
                RdDouleShift_Performance.Text = "أداء التحول المزدوج";
                optmonthlyattendence.Text = "الحضور";
                optmonthlypresent.Text = "حاضر";
                optmonthlyabsent.Text = "غائب";
                optmonthlyearlydeparture.Text = "الرحيل المبكر";
                optmonthlymanualpunch.Text = "دليل لكمة";
                optmonthlyOvertimesumay.Text = "ملخص العمل الإضافي";
                RdMonthlyLeaveDetails.Text = "اترك التفاصيل";
                optmonthlymachinerowpunch.Text = "آلة لكمة";
                MonthlyPunhingreport.Text = "التقرير الشهري للخروج";
                optmispunch.Text = "مفقود لكمة";
                optmonthlylatearrival.Text = "الوصول المتأخر";
                btn_ShowReport.Text = "عرض تقرير";
                btnClose.Text = "قريب";
                SelectAllCommany.Text = "جميع الشركة";
                FewCompany.Text = "عدد قليل من الشركات";
                CheckBox1.Text = "اختيار الكل - عدم اختيار الكل";
                Allshift1.Text = "فرع قليل";
                Allshift.Text = "جميع الفروع";
                CheckBox2.Text = "اختيار الكل - عدم اختيار الكل";
                optfewDesignation.Text = "تصغير القسم";
                AllDesignation.Text = "كل القسم";
                checkBox3.Text = "اختيار الكل - عدم اختيار الكل";
                optFewEmployee0.Text = "تصغير التكليف";
                radioButton1.Text = "كل التكليف";
                checkBox4.Text = "اختيار الكل - عدم اختيار الكل";
                optFewEmployee.Text = "تصغير الموظف";
                optAllemployee.Text = "كل الموظف";
                checkBox5.Text = "اختيار الكل - عدم اختيار الكل";
            }
            // Starts a second if chain instead of continuing the one above; both chains are tested
            // on every call, and because the language is one string at most one branch in total
            // applies.
            if (Database.language == "Persian")
            {
                lblSelectionby.Text = "گزارش ماهانه";
                lblDate1.Text = "تاریخ گزارش";
                lbldate2.Text = "تا تاریخ";
                optmonthlyperformence.Text = "کارایی";
                RdVerticalPerformance.Text = "عملکرد دانه";
                RdDouleShift_Performance.Text = "عملکرد دوگانه تغییر";
                optmonthlyattendence.Text = "حضور";
                optmonthlypresent.Text = "حاضر";
                optmonthlyabsent.Text = "غایب";
                optmonthlyearlydeparture.Text = "خروج زود هنگام";
                optmonthlymanualpunch.Text = "پانچ دستی";
                optmonthlyOvertimesumay.Text = "خلاصه OT";
                RdMonthlyLeaveDetails.Text = "جزئیات خروج";
                optmonthlymachinerowpunch.Text = "ماشین پانچ";
                MonthlyPunhingreport.Text = "گزارش ماهانه خروجی";
                optmispunch.Text = "گمشده پانچ";
                optmonthlylatearrival.Text = "تاخیر";
                btn_ShowReport.Text = "مشاهده گزارش ها";
                btnClose.Text = "بستن";
                SelectAllCommany.Text = "کل شرکت";
                FewCompany.Text = "محدود";
                CheckBox1.Text = "انتخاب/عدم انتخاب همه";
                Allshift.Text = "تمام شعب";
                Allshift1.Text = "چند شعبه";
                CheckBox2.Text = "انتخاب/عدم انتخاب همه";
                AllDesignation.Text = "تمام واحدها";
                optfewDesignation.Text = "چند واحد";
                checkBox3.Text = "انتخاب/عدم انتخاب همه";
                radioButton1.Text = "تمام مشاغل";
                optFewEmployee0.Text = "چند شغل";
                checkBox4.Text = "انتخاب/عدم انتخاب همه";
                optAllemployee.Text = "تمام کارکنان";
                optFewEmployee.Text = "چند کارمند";
                checkBox5.Text = "انتخاب/عدم انتخاب همه";
            }
            else if (Database.language == "Thai")
            {
                lblSelectionby.Text = "รายงานประจำเดือน";
                lblDate1.Text = "วันที่รายงาน";
                lbldate2.Text = "ถึงวันที่";
                optmonthlyperformence.Text = "ประสิทธิภาพ";
                RdVerticalPerformance.Text = "ประสิทธิภาพ Verticle";
                RdDouleShift_Performance.Text = "ประสิทธิภาพการทำงานแบบ Dual Shift";
                optmonthlyattendence.Text = "Attendance";
                optmonthlypresent.Text = "นำเสนอ";
                optmonthlyabsent.Text = "ขาดงาน";
                optmonthlyearlydeparture.Text = "ออกงานก่อนกำหนด";
                optmonthlymanualpunch.Text = "แก้ไขข้อมูลการลงเวลา";
                optmonthlyOvertimesumay.Text = "สรุปล่วงเวลา";
                RdMonthlyLeaveDetails.Text = "รายละเอียดการลางาน";
                optmonthlymachinerowpunch.Text = "เครื่องเจาะรู";
                MonthlyPunhingreport.Text = "Monthly In-Out Report";
                optmispunch.Text = "นางสาวพันช์";
                optmonthlylatearrival.Text = "เข้างานสายเกินเวลาที่กำหนด";
                btn_ShowReport.Text = "แสดงรายงาน";
                btnClose.Text = "ปิด";
                SelectAllCommany.Text = "ทุกบริษัท";
                FewCompany.Text = "เลือกบริษัท";
                CheckBox1.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                Allshift.Text = "ทุกสาขา";
                Allshift1.Text = "เลือกสาขา";
                CheckBox2.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                AllDesignation.Text = "ทุกแผนก";
                optfewDesignation.Text = "เลือกแผนก";
                checkBox3.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                radioButton1.Text = "ทุกตำแหน่ง";
                optFewEmployee0.Text = "เลือกตำแหน่ง";
                checkBox4.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                optAllemployee.Text = "พนักงานทุกคน";
                optFewEmployee.Text = "เลือกพนักงาน";
                checkBox5.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
            }
            else if (Database.language == "Turkish")
            {
                lblSelectionby.Text = "Aylık rapor";
                lblDate1.Text = "Aylık rapor";
                lbldate2.Text = "Tarihe";
                optmonthlyperformence.Text = "performans";
                RdVerticalPerformance.Text = "Verticle Performance";
                RdDouleShift_Performance.Text = "Dual Shift Performance";
                optmonthlyattendence.Text = "Attendance";
                optmonthlypresent.Text = "Present";
                optmonthlyabsent.Text = "Bulunmama";
                optmonthlyearlydeparture.Text = "Erken ayrilma";
                optmonthlymanualpunch.Text = "Manuel okutma";
                optmonthlyOvertimesumay.Text = "OT Summary";
                RdMonthlyLeaveDetails.Text = "Ayrılma ayrıntısı";
                optmonthlymachinerowpunch.Text = "Makine yumruk";
                MonthlyPunhingreport.Text = "Monthly In-Out Report";
                optmispunch.Text = "Kayıp zımba";
                optmonthlylatearrival.Text = "Gec  varis";
                btn_ShowReport.Text = "Raporu göster";
                btnClose.Text = "Kapat";
                SelectAllCommany.Text = "Tum firma";
                FewCompany.Text = "Sinirli sayida firma";
                CheckBox1.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
                Allshift.Text = "Tum dallar";
                Allshift1.Text = "Sinirli sayida dallar";
                CheckBox2.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
                AllDesignation.Text = "Tum departmanlar";
                optfewDesignation.Text = "Sinirli sayida departmanlar";
                checkBox3.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
                radioButton1.Text = "Tum atamalar";
                optFewEmployee0.Text = "Sinirli sayida atamalar";
                checkBox4.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
                optAllemployee.Text = "Tum calisanlar";
                optFewEmployee.Text = "Sinirli sayidacalisanlar";
                checkBox5.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
            }
            else if (Database.language == "Spanish")
            {
                lblSelectionby.Text = "Reporte mensual";
                lblDate1.Text = "Partir de la fecha";
                lbldate2.Text = "Hasta la fecha";
                optmonthlyperformence.Text = "Performence";
                RdVerticalPerformance.Text = "Detalles de asistencia para solteros";
                RdDouleShift_Performance.Text = "Rendimiento de doble turno";
                optmonthlyattendence.Text = "asistencia";
                optmonthlypresent.Text = "presentes";
                optmonthlyabsent.Text = "Ausente";
                optmonthlyearlydeparture.Text = "Salida temprana ";
                optmonthlymanualpunch.Text = "Golpe manual";
                optmonthlyOvertimesumay.Text = "Resumen de OT";
                RdMonthlyLeaveDetails.Text = "Dejar detalles";
                optmonthlymachinerowpunch.Text = "Punzonadora";
                MonthlyPunhingreport.Text = "Informe mensual de entrada y salida";
                optmispunch.Text = "Perdido faltante";
                optmonthlylatearrival.Text = "llegada tardía";
                btn_ShowReport.Text = "Mostrar reporte";
                btnClose.Text = "Cerca";
                lblSelectionby.Text = "Selección por";
                SelectAllCommany.Text = "Toda la compañía";
                FewCompany.Text = "Poca compañía";
                CheckBox1.Text = "Seleccionar todo / De-Seleccionar todo"; 
                Allshift.Text = "Toda rama";
                Allshift1.Text = "Poca rama";
                CheckBox2.Text = "Seleccionar todo / De-Seleccionar todo";
                optfewDesignation.Text = "Pocos Departamento";
                AllDesignation.Text = "Todo el departamento";
                checkBox3.Text = "Seleccionar todo / De-Seleccionar todo"; 
                radioButton1.Text = "Toda la designación";
                optFewEmployee0.Text = "Poca designación";
                checkBox4.Text = "Seleccionar todo / De-Seleccionar todo";
                optFewEmployee.Text = "Pocos empleados";
                optAllemployee.Text = "Todos los empleados";
                checkBox5.Text = "Seleccionar todo / De-Seleccionar todo"; 
            }
        }

        /// <summary>
        /// Runs when the form is first shown. Captions come first, then the rights check, which may
        /// request Close. The remaining steps still run, and they expect a usable connection and
        /// permission data in Database.
        /// </summary>
        private void MonthlyUpdated_Load(object sender, EventArgs e)
        {
            SetLanguage();
            CheckRights();
            // The Custom format makes the pickers show and return MM/dd/yyyy text, which Show
            // Report slices by position.
            txtdate.CustomFormat = "MM/dd/yyyy";
            txttodate.CustomFormat = "MM/dd/yyyy";
            // Resets the shared totals for this load.
            totaltime = TimeSpan.Parse("00:00:00");
            totaltime1 = TimeSpan.Parse("00:00:00");
            // The format string keeps "01" literally, so the From date becomes the first day of
            // the current month (month 03 gives "03/01/" plus the year); the To picker keeps its
            // default of today.
            txtdate.Text = txtdate.Text = System.DateTime.Now.ToString("MM/01/yyyy");
            // With no user id none of the lists are loaded and the form opens empty; the oldLogin
            // instance is only created here, not shown.
            if (Database.uid == null)
            {
                oldLogin l = new oldLogin();
            }
            else
            {
                // LOAD COMPANY
                string companyIds = "";
                // Company_Per is spliced into IN(...) unchanged, so it must be a comma-separated
                // id list; "1,3" gives "CompanyId in(1,3)".
                if (Database.Company_Per.ToString().Length > 0)
                {
                    companyIds = Database.Company_Per.ToString();

                    DataTable dt1;
                    if (Database.dbtype == "MS ACCESS")
                        dt1 = AccessDataBase.GetDataTable("Select Distinct CompanyId,Companyname from Mst_Company where   CompanyId in(" + companyIds + ")  order By CompanyId ");
                    else
                        dt1 = Database.ExecuteTextDataTable(Database.constr, "Select Distinct CompanyId,Companyname from dbo.Mst_Company where   CompanyId in(" + companyIds + ")  order By CompanyId ");


                    // DataSource comes before DisplayMember and ValueMember, which name columns by
                    // position: column 1 is shown and column 0 is the id later read as row[0].
                    chkcompanylist.DataSource = dt1;

                    chkcompanylist.DisplayMember = dt1.Columns[1].ToString();
                    chkcompanylist.ValueMember = dt1.Columns[0].ToString();
                }

                // LOAD BRANCH
                string Branch = "";
                // A null or empty branch permission falls back to "0", producing "BranchId in(0)",
                // which matches nothing unless a branch has id 0. A null value also writes "0"
                // back to Database.Branch_Per for the methods that run later.
                if (Database.Branch_Per != null)
                {
                    Branch = Database.Branch_Per.ToString();
                    int len = Branch.Length;
                    if (Branch.Length == 0)
                    {
                        Branch = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                    Branch = "0";
                }
                // Only the SQL Server path uses this text; Access gets the same query without the
                // dbo schema.
                string qry2sel = "Select  BranchId,Branch_name from   dbo.Mst_Branch where BranchId in(" + Branch + ") Order By  Branch_Name ";
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                    dt = AccessDataBase.GetDataTable("Select  BranchId,Branch_name from Mst_Branch where BranchId in(" + Branch + ") Order By  Branch_Name ");
                else
                    dt = Database.ExecuteTextDataTable(Database.constr, qry2sel);

                // Binds the permitted branches; as with companies, column 1 is the caption and
                // column 0 the id.
                Chkshiftlist.DataSource = dt;

                Chkshiftlist.DisplayMember = dt.Columns[1].ToString();
                Chkshiftlist.ValueMember = dt.Columns[0].ToString();
                
                // LOAD DEPARTMENT  chkdepartmentlist
                DataTable dt2;
                // Departments are limited to those with at least one employee in the permitted
                // branches. The SQL Server version returns every column with Distinct, so the
                // department table must keep Deptid first and the name second for the bindings
                // below.
                if (Database.dbtype == "MS ACCESS")
                    dt2 = AccessDataBase.GetDataTable("Select Deptid,Dept_Name from mst_Department  where Deptid in(Select Distinct DeptID  from mst_employee Where  BranchId in(" + Branch + ")) order by dept_name");
                else
                    dt2 = Database.ExecuteTextDataTable(Database.constr, "Select Distinct * from dbo.mst_Department  where Deptid in(Select Distinct DeptID  from dbo.mst_employee Where  BranchId in(" + Branch + ")) order by dept_name");

                chkdepartmentlist.DataSource = dt2;

                chkdepartmentlist.DisplayMember = dt2.Columns[1].ToString();
                chkdepartmentlist.ValueMember = dt2.Columns[0].ToString();

                // LOAD DESIGNATION

                DataTable model;
                // Designations are not narrowed by company, branch or department.
                if (Database.dbtype == "MS ACCESS")
                    model = AccessDataBase.GetDataTable("Select DesigId,Desig_Name from mst_designation  Order by  Desig_name");
                else
                    model = Database.ExecuteTextDataTable(Database.constr, "Select Distinct * from dbo.mst_designation  Order by  Desig_name");

                ChkDesignationList.DataSource = model;

                ChkDesignationList.DisplayMember = model.Columns[1].ToString();
                ChkDesignationList.ValueMember = model.Columns[0].ToString();

                // LOAD EMPLOYEE
                qry1 = "";
                qry2 = "";
                qry3 = "";
                // The designer checks optAllemployee, so on a normal load the employee list starts
                // disabled.
                if (optFewEmployee.Checked == true)
                {
                    chkemployeelist.Enabled = true;
                }
                if (optAllemployee.Checked == true)
                {
                    chkemployeelist.Enabled = false;

                    foreach (DataRowView row3 in chkemployeelist.Items)
                    {
                    }
                }
                // At load the All radios are checked by default, so qry1, qry2 and qry3 end up
                // empty here and qry4 becomes "empid=empid ", a condition true for every non-null
                // id. With permitted branches "1,2" the SQL Server query then ends "branchid
                // in(1,2) and empid=empid  Order By Empname".
                if (FewCompany.Checked == true)
                {
                    qry1 = "companyid in(";
                    foreach (DataRowView i in chkcompanylist.CheckedItems)
                    {
                        qry1 = qry1 + i[0].ToString() + ",";
                    }
                    // Drops the trailing comma, so "companyid in(1,3," becomes "companyid in(1,3"
                    // before ")" is added. With nothing checked it removes the "(" instead, giving
                    // "companyid in)".
                    qry1 = qry1.Remove(qry1.Length - 1);
                    qry1 = qry1 + ")";
                }
                else
                {
                    qry1 = "";
                }

                if (Allshift1.Checked == true)
                {
                    // qry2 and qry3 carry a leading "and" while qry1 does not, so in the employee
                    // query below qry1 comes first, directly after "and ".
                    qry2 = "and BranchID in(";
                    foreach (DataRowView i in Chkshiftlist.CheckedItems)
                    {
                        qry2 = qry2 + i[0].ToString() + ",";
                    }
                    qry2 = qry2.Remove(qry2.Length - 1);
                    qry2 = qry2 + ")";
                }
                else
                {
                    qry2 = "";
                }
                if (optfewDesignation.Checked == true)
                {
                    qry3 = "and deptid in(";
                    foreach (DataRowView i in chkdepartmentlist.CheckedItems)
                    {
                        qry3 = qry3 + i[0].ToString() + ",";
                    }
                    qry3 = qry3.Remove(qry3.Length - 1);
                    qry3 = qry3 + ")";
                }
                else
                {
                    qry3 = "";
                }
                // Reset here so a value left by another instance or by Show Report does not reach
                // this query.
                qry4 = "";
                if (qry1.Length == 0 && qry2.Length == 0 && qry3.Length == 0)
                {
                    qry4 = "empid=empid ";
                }

                try
                {
                    DataTable dt1;
                    // Recomputes the branch list from Database.Branch_Per, with the same "0"
                    // fallback, right before the employee query.
                    if (Database.Branch_Per != null)
                    {
                        Branch = Database.Branch_Per.ToString();
                        int len = Branch.Length;
                        if (Branch.Length == 0)
                        {
                            Branch = "0";
                        }
                    }
                    else
                    {
                        Database.Branch_Per = "0";
                    }
                    // Access lists active employees whose ReginDate is under 8 characters, showing
                    // the name followed directly by the code. SQL Server requires ReginDate under
                    // 1 character and shows the lower-cased name with the code in brackets, so
                    // "NAME" and "E01" give "name(E01)". Any failure is absorbed by the empty
                    // catch and leaves the employee list unbound.
                    if (Database.dbtype == "MS ACCESS")
                        dt1 = AccessDataBase.GetDataTable("Select empid,empname + Empcode as Emp from mst_employee where active=1  and len(ReginDate)<8 and branchid in(" + Branch + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                    else
                        dt1 = Database.ExecuteTextDataTable(Database.constr, "Select empid,LOWER(empname) +'('+Empcode +')'   as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<1 and branchid in(" + Branch + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");

                    chkemployeelist.DataSource = dt1;

                    chkemployeelist.DisplayMember = dt1.Columns[1].ToString();
                    chkemployeelist.ValueMember = dt1.Columns[0].ToString();
                }
                catch (Exception)
                {
                }

                // Overrides the designer's CenterScreen: the form is centred horizontally on the
                // primary screen and placed 170 pixels from the top. A 1920-pixel screen and a
                // 1386-pixel-wide form give x = (1920 - 1386) / 2 = 267.
                StartPosition = FormStartPosition.Manual;
                int nWidth = int.Parse(Screen.PrimaryScreen.Bounds.Width.ToString());
                nWidth = (nWidth - this.Width) / 2;
                Location = new Point(nWidth, 170);
            }
        }

        /// <summary>
        /// Left-pads a value with zeros to maxlength characters, so ("42", 5) gives "00042"; values
        /// at or past maxlength come back unchanged, e.g. "123456". The pad count uses the
        /// untrimmed length but the trimmed value is appended, so (" 42", 5) yields "0042".
        /// </summary>
        private String sReplicate1(String sVal, int maxlength)
        {
            int iLength = 0;
            string sTemp = "";
            string sTempData = "";


            iLength = maxlength - sVal.ToString().Length;

            for (int iCount = 0; iCount < iLength; iCount++)
            {
                sTemp = sTemp + "0";
            }
            sTempData = sTemp + sVal.ToString().Trim();

            return sTempData;
        }

        /// <summary>
        /// Fills Temp_EmpId with the chosen employees and records the date range. It then either
        /// writes a punch text file (radioButton2, radioButton3) or maps the checked report radio
        /// to a key and opens a viewer. The stored procedures defined in the constructor join
        /// against whatever Temp_EmpId holds at that point.
        /// </summary>
        private void btn_ShowReport_Click(object sender, EventArgs e)
        {
                // Default key; the viewer branch replaces it whenever a report radio is checked.
                GlobalVariable.ReportName = "monthly.aspx";
            string empname = "";
            string fromdate = "";
            string todate = "";

            // Rebuilds the text from characters 0-1, 3-4 and 6-9, which under "MM/dd/yyyy" are
            // month, day and year, so the result keeps the same order; a different picker format
            // would make Substring throw or pick the wrong fields.
            fromdate = txtdate.Text.Substring(0, 2) + "/" + txtdate.Text.Substring(3, 2) + "/" + txtdate.Text.Substring(6, 4);
            todate = txttodate.Text.Substring(0, 2) + "/" + txttodate.Text.Substring(3, 2) + "/" + txttodate.Text.Substring(6, 4);
            // Few-employee mode: only checked employees go to Temp_EmpId. When none are checked
            // the method returns early, before Temp_EmpId or the stored dates change.
            if (optFewEmployee.Checked == true)
            {
                empname = "";
                qry4 = "";
                foreach (DataRowView row3 in chkemployeelist.CheckedItems)
                {
                    // Builds a pipe-terminated id list, so ids 7 and 12 give "7|12|"; qry4 ends up
                    // holding only the last id.
                    empname = empname + row3[0].ToString() + "|";
                    qry4 = row3[0].ToString();
                }
                if (empname.Trim().ToString().Equals(""))
                {
                    MessageBox.Show("Message: Please select employee name");
                    return;
                }
                // On Access the table is emptied and each checked id is inserted with its own
                // statement; SQL Server gets the whole pipe list in a single
                // BusinessObject.InsertEmpId call.
                if (Database.dbtype == "MS ACCESS")
                {
                    string sqlQry = "Delete From Temp_EmpId";
                    AccessDataBase.InsertData(sqlQry);

                    foreach (DataRowView row4 in chkemployeelist.CheckedItems)
                    {
                        string sqlQry1 = "Insert Into [Temp_EmpId] (EmpID) Values (" + row4[0].ToString() + ")";
                        AccessDataBase.InsertData(sqlQry1);
                    }
                }
                else
                    BusinessObject.InsertEmpId(empname);
            }
            else
            {

                // All-employees mode: each filter list contributes either its checked items (Few)
                // or every item it shows (All), so even the All choice narrows to what the lists
                // currently hold. Each fragment starts with And so it can follow "Active=1"
                // directly; a full set might read "And companyid in(1,2)and BranchID in(4)and
                // deptid in(9,10)and DesigId in(3)", which SQL accepts without spaces after the
                // parentheses.
                if (FewCompany.Checked == true)
                {
                    qry1 = "And companyid in(";
                    foreach (DataRowView i in chkcompanylist.CheckedItems)
                    {
                        qry1 = qry1 + i[0].ToString() + ",";
                    }
                    qry1 = qry1.Remove(qry1.Length - 1);
                    qry1 = qry1 + ")";
                }
                else
                {
                    qry1 = "And companyid in(";
                    foreach (DataRowView i in chkcompanylist.Items)
                    {
                        qry1 = qry1 + i[0].ToString() + ",";
                    }
                    // With an empty list the Remove strips the "(" and the fragment becomes "And
                    // companyid in)"; the same holds for the three clauses below.
                    qry1 = qry1.Remove(qry1.Length - 1);                    
                    qry1 = qry1 + ")";
                }


                if (Allshift1.Checked == true)
                {
                    qry2 = "and BranchID in(";
                    foreach (DataRowView i in Chkshiftlist.CheckedItems)
                    {
                        qry2 = qry2 + i[0].ToString() + ",";
                    }
                    qry2 = qry2.Remove(qry2.Length - 1);                   
                    qry2 = qry2 + ")";
                }
                else
                {
                    qry2 = "and BranchID in(";
                    foreach (DataRowView i in Chkshiftlist.Items)
                    {
                        qry2 = qry2 + i[0].ToString() + ",";
                    }
                    qry2 = qry2.Remove(qry2.Length - 1);
                    qry2 = qry2 + ")";
                }
                if (optfewDesignation.Checked == true)
                {
                    qry3 = "and deptid in(";
                    foreach (DataRowView i in chkdepartmentlist.CheckedItems)
                    {
                        qry3 = qry3 + i[0].ToString() + ",";
                    }
                    qry3 = qry3.Remove(qry3.Length - 1);
                    qry3 = qry3 + ")";
                }
                else
                {
                    qry3 = "and deptid in(";
                    foreach (DataRowView i in chkdepartmentlist.Items)
                    {
                        qry3 = qry3 + i[0].ToString() + ",";
                    }
                    qry3 = qry3.Remove(qry3.Length - 1);
                    qry3 = qry3 + ")";
                }
                // DESIGNATION
                if (optFewEmployee0.Checked == true)
                {
                    qry4 = "and DesigId in(";
                    foreach (DataRowView i in ChkDesignationList.CheckedItems)
                    {
                        qry4 = qry4 + i[0].ToString() + ",";
                    }
                    qry4 = qry4.Remove(qry4.Length - 1);
                    qry4 = qry4 + ")";
                }
                else
                {
                    qry4 = "and DesigId in(";
                    foreach (DataRowView i in ChkDesignationList.Items)
                    {
                        qry4 = qry4 + i[0].ToString() + ",";
                    }
                    qry4 = qry4.Remove(qry4.Length - 1);
                    qry4 = qry4 + ")";
                }
                // Clears the table before refilling it, with DELETE on Access and TRUNCATE on SQL
                // Server.
                if(Database.dbtype=="MS ACCESS")
                {
                    string sqlQry = "Delete From Temp_EmpId";
                    AccessDataBase.InsertData(sqlQry);
                }
                else
                Database.ExecuteText(Database.constr, "truncate table temp_empid");
                if (qry4.Trim() == "")
                {                    
                    qry4 = "and Empid=Empid";
                }
                // Inserts the ids of active employees with ReginDate under 8 characters that pass
                // all four clauses. Any failure is swallowed, which leaves Temp_EmpId as the clear
                // above left it.
                try
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        string account = "INSERT INTO temp_empid (empid) Select  empid from mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4+"";
                        AccessDataBase.InsertData(account);
                    }
                    else
                        Database.ExecuteText(Database.constr, " INSERT INTO temp_empid (empid) Select  empid from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + "");
                }
                catch (Exception)
                {
                }
            }
            // For users of type "emp", their own id is also passed to InsertEmpId, after whichever
            // branch above ran.
            if (Database.utype.ToString() == "emp")
            {
                empname = Database.empid.ToString() + "|";
                BusinessObject.InsertEmpId(empname);
            }
            // Stored as MM/dd/yyyy text; the machine-punch and In-Out reports below overwrite both
            // values.
            Database.rptfrdt = fromdate;
            Database.rpttodt = todate;
            // Space-separated export of raw punches for the date range, read straight from
            // Tran_MachineRawpunch, so the employee choices above do not filter it.
            if (radioButton2.Checked == true)
            {
                string date = txtdate.Text.Substring(0, 2) + "/" + txtdate.Text.Substring(3, 2) + "/" + txtdate.Text.Substring(6, 4);
                string todate1 = txttodate.Text.Substring(0, 2) + "/" + txttodate.Text.Substring(3, 2) + "/" + txttodate.Text.Substring(6, 4);
                int i = 0;
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {
                    // Access compares dates as mm/dd/yyyy text between # delimiters, numbers every
                    // row "1" and writes the date with hours and minutes.
                    string account = "  select  '1' As 'NO' ,  machineno as TMNo,  Cstr(cardno)  as EnNo ,'' as Name,'0' as INOUT,'0' as Mode  ,Format(punchdatetime, 'mm/dd/yyyy') +' '+ Format(punchdatetime,'hh:mm')   as 'Datetime' from Tran_MachineRawpunch where  Format(punchdatetime,'mm/dd/yyyy')  between #" + date.Trim() + "#  and #" + todate1.Trim() + "# order by  punchdatetime";
                    dt = AccessDataBase.GetDataTable(account);
                }
                else
                    dt = Database.ExecuteTextDataTable(Database.constr, " select  ROW_NUMBER() OVER (ORDER BY cardno) As 'NO' ,  machineno as TMNo,  Cast(cardno as INT)  as EnNo ,'' as Name,'0' as INOUT,'0' as Mode  ,  REPLACE(convert(varchar(10), punchdatetime, 121),'-','/') +' '+ convert(char(8),punchdatetime,108)   as Datetime from Tran_MachineRawpunch where  punchdatetime >= convert(datetime,'" + date.Trim() + "',101) and punchdatetime < dateadd(day,1,convert(datetime,'" + todate1.Trim() + "',101)) order by  punchdatetime");
                // Binding the hidden grid turns the table into rows and cells for the loop below.
                dataGridView1.DataSource = dt;
                string strTimeWiseData = string.Empty;
                // i is set to 0 per row and not changed in the inner loop, so every cell takes the
                // first branch: any double space becomes ";" and two spaces follow the value. The
                // grid's trailing new-row has null cells whose ToString throws; the empty catch
                // skips them, which leaves an empty last line.
                foreach (DataGridViewRow dr in dataGridView1.Rows)
                {
                    i = 0;
                    foreach (DataGridViewCell dc in dr.Cells)
                    {
                        try
                        {
                            if (i == 0)
                                strTimeWiseData = strTimeWiseData + dc.Value.ToString().Replace("  ", ";") + "  ";

                            if (i == 1)
                                strTimeWiseData = strTimeWiseData + dc.Value.ToString().Replace("  ", ";") + "  ";

                        }
                        catch (Exception)
                        {
                        }

                    }
                    strTimeWiseData = strTimeWiseData + "\r\n";
                }
                // Cancelling writes no file, but the grid stays bound to this data.
                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                    return;
                string pathvalue = saveFileDialog1.FileName;
                var folderpath = System.IO.Path.GetDirectoryName(pathvalue);
                // ".txt" is always appended to the chosen name, so choosing "punch.txt" writes
                // "punch.txt.txt".
                System.IO.File.WriteAllText(pathvalue + ".txt", strTimeWiseData);
                MessageBox.Show("File Export Successfuly");
            }
            else if (radioButton3.Checked == true)
            {
                string fromdatediff = txtdate.Text.Substring(0, 2) + "/" + txtdate.Text.Substring(3, 2) + "/" + txtdate.Text.Substring(6, 4);
                string tidate = txttodate.Text.Substring(0, 2) + "/" + txttodate.Text.Substring(3, 2) + "/" + txttodate.Text.Substring(6, 4);
                int j = 0;
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {
                    string account = " select    machineno as TMNo,Format(punchdatetime,'yyyymmdd')  as date1,Format(punchdatetime, 'hhnnss')  as time1,  Cstr(cardno)  as EnNo   from Tran_MachineRawpunch where  Format(punchdatetime,'mm/dd/yyyy')  between #" + fromdatediff.Trim() + "#  and #" + tidate.Trim() + "# order by  punchdatetime";
                    dt = AccessDataBase.GetDataTable(account);
                }
                else
                    dt = Database.ExecuteTextDataTable(Database.constr, " select    machineno as TMNo,REPLACE(convert(varchar(10), punchdatetime, 121),'-','')  as date1, REPLACE(convert(varchar(10), punchdatetime, 108),':','')  as time1,  Cast(cardno as INT)  as EnNo   from Tran_MachineRawpunch where  punchdatetime >= convert(datetime,'" + fromdatediff.Trim() + "',101) and punchdatetime < dateadd(day,1,convert(datetime,'" + tidate.Trim() + "',101)) order by  punchdatetime");
                dataGridView1.DataSource = dt;
                string strTimeWiseData = string.Empty;
                foreach (DataGridViewRow dr in dataGridView1.Rows)
                {
                    j = 0;
                    // j counts cells so that the fourth one, EnNo, is zero-padded to five digits
                    // by sReplicate1 and written without a trailing semicolon, while the others
                    // get one. j advances outside the try, so null cells in the grid's new-row
                    // still move it and produce an empty line.
                    foreach (DataGridViewCell dc in dr.Cells)
                    {
                        try
                        {
                            if (j == 3)
                                strTimeWiseData += sReplicate1(dc.Value.ToString(), 5);
                            else
                                strTimeWiseData = strTimeWiseData + dc.Value.ToString()+ ";";
                        }
                        catch (Exception)
                        {
                        }
                        j++;
                    }
                    strTimeWiseData = strTimeWiseData + "\r\n";
                }
                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                    return;
                string pathvalue = saveFileDialog1.FileName;
                var folderpath = System.IO.Path.GetDirectoryName(pathvalue);
                System.IO.File.WriteAllText(pathvalue + ".txt", strTimeWiseData);
                MessageBox.Show("File Export Successfuly");
            }
            else
            {
                // Viewer branch: the checks run in order and a later match overwrites the key,
                // though the radios in groupBox1 allow only one to be checked.
                if (optmonthlyperformence.Checked == true)
                {
                    GlobalVariable.ReportName = "Monthlymainperformence";
                }
                if (RdAttendanceVertical.Checked == true)
                {
                    GlobalVariable.ReportName = "RdAttendanceVertical";
                }
                if (optmonthlyattendence.Checked == true)
                {
                    GlobalVariable.ReportName = "Monthlymainattendence";
                }
                if (RdAttendanceSummary.Checked == true)
                {
                    try
                    {
                        // Tries to CREATE Select_MonthlySubPerformanceReportalex; once it exists
                        // the CREATE throws and the empty catch ignores it. Unlike the procedures
                        // above it also joins mst_shift on ShiftCode, and its timeloss column
                        // multiplies ShiftDuration by the day number of the To date, e.g. 480 and
                        // the 30th give 14400.
                        Database.ExecuteText(Database._WF_APPLICATION, "CREATE   procedure [dbo].[Select_MonthlySubPerformanceReportalex]   @fordate smalldatetime,  @ToDate smallDatetime as begin SELECT     me.EmpCode AS PayCode,me.Empname, dept.Dept_name, ta.presentvalue,Ta.OTDuration as OverTime, ta.absentvalue,ta.leaveValue as Leave,Ta.SHIFTATTENDED AS Shift,ta.HoursWorked as Hours_Worked,Holiday_Value as Holiday, Wo_Value as WO,Right(CONVERT(VARCHAR(20),Ta.SHIFTSTARTTIME,100),7) AS [ShiftStartTime], Ta.IN1 AS [InTime], Ta.OUT2 AS [OutTime],  (Ta.HOURSWORKED) AS [HoursWorks],BSalary,Ta.STATUS AS Status, (Ta.LATEARRIVAL) AS [LateArrival],Ta.LATEARRIVAL as [Clatearrival],(Ta.OTDURATION) AS [OTDuration1],ta.otduration as [cotduration],convert(char(05),Ta.OUT1,108) AS [LunchOut],convert(char(5), Ta.IN2,108) AS [LunchIn],(Ta.EARLYARRIVAL) AS [EarlyArrival],Ta.EARLYARRIVAL  as [earlyarrival1],(Ta.EARLYDEPARTURE) AS [EarlyDeparture], ta.earlydeparture as [cearlydeparture], (Ta.EXCLUNCHHOURS) AS [ExcessLunchHour], (Ta.OTDURATION) AS [OTDuration], Ta.OTAMOUNT AS [OTAmount],  (Ta.OSDURATION) AS [OverStay], ta.dateoffice as PerformanceDate, Ta.LEAVECODE as Leave1 , Ta.TOTALLOSSHRS,(datediff(mi,out1,in2)) as AccessLunch,(datediff(mi,LUNCHSTARTTIME,LUNCHENDTIME)) as BreakTime,((datediff(mi,out1,in2))-(datediff(mi,LUNCHSTARTTIME,LUNCHENDTIME))) as timeloss1,(datediff(mi,SHIFTSTARTTIME,SHIFTENDTIME))  as timeloss2, ShiftDuration * day(@ToDate) as timeloss ,Ta.LUNCHEARLYDEPARTURE, Ta.LUNCHLATEARRIVAL,ta.LEAVEVALUE as Cleave,ta.ABSENTVALUE as CAbsent,ta.presentvalue as Cpresent,(select count(*) from  Temp_EmpId) as TotalEmp , Day(dateoffice) as Days,isnull(Right(CONVERT(VARCHAR(5),Ta.IN1,108),7),'') AS [InTime1] ,Ta.OUT2 AS OutTime1,Branch_Name ,c.CompanyNAme,c.address as CompanyAddress,convert(char(10),@fordate,103) as temp1,convert(char(10),@ToDate,103) as temp2,left(DATENAME(dw,dateoffice),3)  as temp3,'t1' as temp4,'t1' as temp5,'t1' as temp6   FROM dbo.Tran_Attendance AS Ta , dbo.Mst_Employee AS me, dbo.Mst_Department DEPT,Temp_EmpId as e, Mst_Branch as  b,Mst_Company as c, mst_shift s WHERE me.empid =ta.empid and  me.empid =e.empid and me.deptid =dept.deptid and s.ShiftCode=me.ShiftCode   and  convert(varchar,ta.dateoffice,112) between convert(varchar,@fordate,112) and  convert(varchar,@Todate,112)   And  me.Branchid=b.branchID And me.CompanyId=c.CompanyID order By me.empid,ta.dateoffice   end set ANSI_NULLS ON  set QUOTED_IDENTIFIER ON");
                    }
                    catch (Exception)
                    {
                    }
                    GlobalVariable.ReportName = "RdAttendanceSummary";
                }
                if (optmonthlypresent.Checked == true)
                {
                    GlobalVariable.ReportName = "monthlymainpresentreport";
                }
                if (optmonthlyearlydeparture.Checked == true)
                {
                    GlobalVariable.ReportName = "Monthlymainearlydeparture";
                }
                if (optmonthlylatearrival.Checked == true)
                {
                    GlobalVariable.ReportName = "monthlymainlatearrival";
                }
                if (optmonthlyabsent.Checked == true)
                {
                    GlobalVariable.ReportName = "monthlymainabsentreport";
                }
                if (optmonthlyOvertimesumay.Checked == true)
                {
                    GlobalVariable.ReportName = "Monthlymainovertimesummary";
                }
                if (optmonthlymachinerowpunch.Checked == true)
                {
                    GlobalVariable.ReportName = "MonthlyMachinePunch";
                    // The machine-punch report swaps month and day, so "03/15/" plus the year is
                    // stored as "15/03/" plus the year in rptfrdt, and likewise in rpttodt.
                    Database.rptfrdt = txtdate.Text.Substring(3, 2) + "/" + txtdate.Text.Substring(0, 2) + "/" + txtdate.Text.Substring(6, 4);
                    Database.rpttodt = txttodate.Text.Substring(3, 2) + "/" + txttodate.Text.Substring(0, 2) + "/" + txttodate.Text.Substring(6, 4);
                }
                if (optmonthlymanualpunch.Checked == true)
                {
                    GlobalVariable.ReportName = "MonthlyManualPunch";
                }
                if (optmispunch.Checked == true)
                {
                    GlobalVariable.ReportName = "MonthlyMissPunch";
                }
                if (RdMonthlyLeaveDetails.Checked == true)
                {
                    GlobalVariable.ReportName = "RdMonthlyLeaveDetails";
                }
                if (MonthlyPunhingreport.Checked == true)
                {
                    GlobalVariable.ReportName = "MonthlyPunhingreport";
                    // The In-Out report takes the picker text unchanged.
                    Database.rptfrdt = txtdate.Text;
                    Database.rpttodt = txttodate.Text;
                }
                if (RdVerticalPerformance.Checked == true)
                {
                    GlobalVariable.ReportName = "RdVerticalPerformance";
                }
                if (RdDouleShift_Performance.Checked == true)
                {
                    GlobalVariable.ReportName = "Monthlymainperformencenewfile";
                }
                // Picks a viewer by an exact, case-sensitive match on the language; English,
                // Persian, Thai, Turkish and Korea share Report_Viewer. Any other value opens
                // nothing. ShowDialog returns only when the viewer closes.
                if (Database.language == "English")
                {
                    Report_Viewer objreport = new Report_Viewer();
                    objreport.ShowDialog();
                }
                else if (Database.language == "Arabic")
                {
                    Report_Viewer_Arabic objreport = new Report_Viewer_Arabic();
                    objreport.ShowDialog();
                }
                else if (Database.language == "Persian")
                {
                    Report_Viewer objreport = new Report_Viewer();
                    objreport.ShowDialog();
                }
                else if (Database.language == "Thai")
                {
                    Report_Viewer objreport = new Report_Viewer();
                    objreport.ShowDialog();
                }
                else if (Database.language == "Turkish")
                {
                    Report_Viewer objreport = new Report_Viewer();
                    objreport.ShowDialog();
                }
                else if (Database.language == "Korea")
                {
                    Report_Viewer objreport = new Report_Viewer();
                    objreport.ShowDialog();
                }
                else if (Database.language == "Spanish")
                {
                    Report_Viewer_Spanish objreport = new Report_Viewer_Spanish();
                    objreport.ShowDialog();
                }
                else if (Database.language == "Portuguese")
                {
                    Report_Viewer_Portuguese objreport = new Report_Viewer_Portuguese();
                    objreport.ShowDialog();
                }
                else if (Database.language == "vietnamese")
                {
                    Report_Viewer_vietnamese objreport = new Report_Viewer_vietnamese();
                    objreport.ShowDialog();
                }
            }
        }

        private void ExportExcelOutDuty(string inputFile, string outputFile)
        {
        }

        private void ExportExcelLunchBreak(string inputFile, string outputFile)
        {
        }

        private void ExportExcelTeaBreak(string inputFile, string outputFile)
        {
        }

        private void ExportExcel1(string inputFile, string outputFile)
        {
        }

        private void ExportExcel(String inputFile, String outputFile)
        {
        }

        /// <summary>
        /// Runs both when this radio is checked and when it is unchecked, because a radio raises
        /// CheckedChanged either way. When checked it ticks every employee and disables the list;
        /// in both cases it ends by rebuilding the list through fillemployee, which replaces the
        /// DataSource.
        /// </summary>
        private void optAllemployee_CheckedChanged(object sender, EventArgs e)
        {
            if (optAllemployee.Checked == true)
            {
                for (int i = 0; i < chkemployeelist.Items.Count; i++)
                {
                    chkemployeelist.SetItemChecked(i, true);
                }
            }
            if (optFewEmployee.Checked == true)
            {
                chkemployeelist.Enabled = true;
            }
            if (optAllemployee.Checked == true)
            {
                chkemployeelist.Enabled = false;

                foreach (DataRowView row3 in chkemployeelist.Items)
                {
                }
            }
            fillemployee();
        }

        /// <summary>
        /// Enables the list and clears every tick so the choice starts from no employees.
        /// </summary>
        private void optFewEmployee_CheckedChanged(object sender, EventArgs e)
        {
            if (optFewEmployee.Checked == true)
            {
                chkemployeelist.Enabled = true;
                for (int i = 0; i < chkemployeelist.Items.Count; i++)
                {
                    chkemployeelist.SetItemChecked(i, false);
                }
            }    
        }
      /// <summary>
      /// Rebuilds all four clauses from the current choices and reloads the employee list for them;
      /// it runs when the designation selection moves. Unlike fillemployee it adds the DesigID
      /// clause and resets qry4 first, so an id left there by Show Report does not leak in.
      /// </summary>
      private void fillemployeeDesig()
        {
            qry1 = "";
            qry2 = "";
            qry3 = "";
            qry4 = "";
            // Few mode takes only checked companies; All mode takes every listed one, so the
            // clause follows the list's current contents.
            if (FewCompany.Checked == true)
            {
                qry1 = " And companyid in(";
                int x = 0;
                foreach (DataRowView i in chkcompanylist.CheckedItems)
                {
                    qry1 = qry1 + i[0].ToString() + ",";
                    x++;
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            else
            {
                qry1 = " And companyid in(";
                foreach (DataRowView i in chkcompanylist.Items)
                {
                    qry1 = qry1 + i[0].ToString() + ",";
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            if (Allshift1.Checked == true)
            {
                qry2 = "and BranchID in(";
                int x = 0;
                foreach (DataRowView i in Chkshiftlist.CheckedItems)
                {
                    qry2 = qry2 + i[0].ToString() + ",";
                    x++;
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            else
            {
                qry2 = "and BranchID in(";
                foreach (DataRowView i in Chkshiftlist.Items)
                {
                    qry2 = qry2 + i[0].ToString() + ",";
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            if (optfewDesignation.Checked == true)
            {
                qry3 = "and deptid in(";
                int x = 0;
                foreach (DataRowView i in chkdepartmentlist.CheckedItems)
                {
                    qry3 = qry3 + i[0].ToString() + ",";
                    x++;
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3=qry3 +")";
            }
            else
            {
                qry3 = "and deptid in(";
                foreach (DataRowView i in chkdepartmentlist.Items)
                {
                    qry3 = qry3 + i[0].ToString() + ",";
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            // optFewEmployee0 chooses checked designations only; otherwise every listed
            // designation goes into the DesigID clause.
            if (optFewEmployee0.Checked == true)
            {
                qry4 = "and DesigID in(";
                int x = 0;
                foreach (DataRowView i in ChkDesignationList.CheckedItems)
                {
                    qry4 = qry4 + i[0].ToString() + ",";
                    x++;
                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 = qry4 + ")";
            }
            else
            {
                qry4 = "and DesigID in(";
                foreach (DataRowView i in ChkDesignationList.Items)
                {
                    qry4 = qry4 + i[0].ToString() + ",";
                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 = qry4 + ")";
            }
            try
            {
                string Branch = "";
                if (Database.Branch_Per != null)
                {
                    Branch = Database.Branch_Per.ToString();
                    int len = Branch.Length;
                    if (Branch.Length == 0)
                    {
                        Branch = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                }
                DataTable dt1;
                // Access uses DistinctRow and shows the name with the code in brackets; SQL Server
                // goes through BusinessObject.Select_GetQuery with Distinct and a lower-cased
                // name.
                if (Database.dbtype == "MS ACCESS")
                    dt1 = AccessDataBase.GetDataTable("Select DistinctRow empid,(empname) +'('+Empcode +')'  as Employeename  from mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                else
                    dt1=BusinessObject.Select_GetQuery("Select Distinct empid,LOWER(empname) +'('+Empcode +')' as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                // An empty result unbinds the list before clearing it, because Items cannot be
                // modified while a DataSource is set.
                if (dt1.Rows.Count > 0)
                {
                    chkemployeelist.DataSource = dt1;

                    chkemployeelist.DisplayMember = dt1.Columns[1].ToString();
                    chkemployeelist.ValueMember = dt1.Columns[0].ToString();
                }
                else
                {
                    chkemployeelist.DataSource = null;
                    chkemployeelist.Items.Clear();
                }
            }
            catch (Exception)
            {
            }
        }
       /// <summary>
       /// Rebuilds the company, branch and department clauses, clears qry4 and reloads the employee
       /// list; most selection handlers end here. In All modes every listed item goes into its
       /// clause, so the result follows whatever the company, branch and department lists currently
       /// show. Any exception leaves the list as it was.
       /// </summary>
       private void fillemployee()
        {
            qry1 = "";
            qry2 = "";
            qry3 = "";
            if (FewCompany.Checked == true)
            {
                // Same clause shape as in Show Report: a leading And so it can follow "Active=1"
                // directly.
                qry1 = "And companyid in(";
                int x = 0;
                foreach (DataRowView i in chkcompanylist.CheckedItems)
                {
                    qry1 = qry1 + i[0].ToString() + ",";
                    x++;
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            else
            {
                qry1 = "And companyid in(";
                foreach (DataRowView i in chkcompanylist.Items)
                {
                    qry1 = qry1 + i[0].ToString() + ",";
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }

            if (Allshift1.Checked == true)
            {
                qry2 = "and BranchID in(";
                int x = 0;
                foreach (DataRowView i in Chkshiftlist.CheckedItems)
                {
                    qry2 = qry2 + i[0].ToString() + ",";
                    x++;
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            else
            {
                qry2 = "and BranchID in(";
                foreach (DataRowView i in Chkshiftlist.Items)
                {
                    qry2 = qry2 + i[0].ToString() + ",";
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            if (optfewDesignation.Checked == true)
            {
                qry3 = "and deptid in(";
                int x = 0;
                foreach (DataRowView i in chkdepartmentlist.CheckedItems)
                {
                    qry3 = qry3 + i[0].ToString() + ",";
                    x++;
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            else
            {
                qry3 = "and deptid in(";
                foreach (DataRowView i in chkdepartmentlist.Items)
                {
                    qry3 = qry3 + i[0].ToString() + ",";
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            // Cleared because this query has no designation filter; a DesigID clause left by
            // fillemployeeDesig or Show Report would otherwise be appended.
            qry4 = "";
            try
            {
                string Branch = "";
                if (Database.Branch_Per != null)
                {
                    Branch = Database.Branch_Per.ToString();
                    int len = Branch.Length;
                    if (Branch.Length == 0)
                    {
                        Branch = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                }
                DataTable dt1=null;
                if (Database.dbtype == "MS ACCESS")
                {
                    string querystr = "Select DistinctRow empid,(empname) +'('+Empcode +')'  as Employeename  from mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname";
                    dt1 = AccessDataBase.GetDataTable(querystr);
                }
                else
                    dt1 = BusinessObject.Select_GetQuery("Select Distinct empid,LOWER(empname) +'('+Empcode +')'  as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                // No rows unbinds and empties the list; the DataSource must be cleared before
                // Items.Clear.
                if (dt1.Rows.Count > 0)
                {
                    chkemployeelist.DataSource = dt1;
                    chkemployeelist.DisplayMember = dt1.Columns[1].ToString();
                    chkemployeelist.ValueMember = dt1.Columns[0].ToString();
                }
                else
                {
                    chkemployeelist.DataSource = null;
                    chkemployeelist.Items.Clear();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With FewCompany checked it reloads the branch list for the checked companies within the
        /// permitted branches. Otherwise it reloads the department list with every department and
        /// leaves the branch list alone.
        /// </summary>
        private void fillBranch()
        {
            string tempQuery = "";
            // LOAD BRANCH
            if (FewCompany.Checked == true)
            {
                qry1 = "CompanyID in(";
                int x = 0;
                foreach (DataRowView i in chkcompanylist.CheckedItems)
                {
                    qry1 = qry1 + i[0].ToString() + ",";
                    x++;
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
                try
                {
                    // A null or empty permission becomes "0", matching no branch unless one has id
                    // 0.
                    string branches = (Database.Branch_Per == null || Database.Branch_Per.Length == 0) ? "0" : Database.Branch_Per;
                    DataTable dt;
                    // "Select *" makes column 0 of Mst_Branch the value and column 1 the caption.
                    if (Database.dbtype == "MS ACCESS")
                        dt = AccessDataBase.GetDataTable("Select * from Mst_Branch Where  (" + qry1 + ") and BranchId in(" + branches + ") order by Branch_Name");
                    else
                        dt = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Branch Where  (" + qry1 + ") and BranchId in(" + branches + ") order by Branch_Name");

                    Chkshiftlist.DataSource = dt;

                    Chkshiftlist.DisplayMember = dt.Columns[1].ToString();
                    Chkshiftlist.ValueMember = dt.Columns[0].ToString();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                    dt = AccessDataBase.GetDataTable("SELECT [DeptId],[Dept_Name]  FROM [Mst_Department]  Order by [Dept_Name]");
                else
                    dt = BusinessObject.SelectMst_DepartmentList();

                chkdepartmentlist.DataSource = dt;

                chkdepartmentlist.DisplayMember = dt.Columns[1].ToString();
                chkdepartmentlist.ValueMember = dt.Columns[0].ToString();
            }
        }

        /// <summary>
        /// With Allshift1 checked it collects the checked branch ids in temp and queries
        /// departments for them; qry1 is set to "BranchID in(" but the query uses temp. Otherwise
        /// it binds every department. Any exception on the first path leaves the department list
        /// unchanged.
        /// </summary>
        private void Filldepartment()
        {
            string temp = "";
            // LOAD DEPARTMENT  chkdepartmentlist
            if (Allshift1.Checked == true)
            {
                qry1 = "BranchID in(";
                int x = 0;
                foreach (DataRowView i in Chkshiftlist.CheckedItems)
                {
                    temp = temp + i[0].ToString() + ",";
                    x++;
                }
                // A length over 1 means at least one id was added, so "5," becomes "5)"; with none
                // checked temp stays empty.
                if (temp.Length > 1)
                {
                    temp = temp.Remove(temp.Length - 1);
                    temp = temp + ")";
                }
                try
                {
                    DataTable dt2;
                    if (Database.dbtype == "MS ACCESS")
                        dt2 = AccessDataBase.GetDataTable("Select * from Mst_Department Where DeptId in(Select DeptId  from Mst_Employee  WHere BranchId in (" + temp + ") order BY Dept_name");
                    else
                        dt2 = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Department Where DeptId in(Select DeptId  from Mst_Employee  WHere BranchId in (" + temp + ") order BY Dept_name");

                    chkdepartmentlist.DataSource = dt2;

                    chkdepartmentlist.DisplayMember = dt2.Columns[1].ToString();
                    chkdepartmentlist.ValueMember = dt2.Columns[0].ToString();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                    dt = AccessDataBase.GetDataTable("SELECT [DeptId],[Dept_Name]  FROM [Mst_Department]  Order by [Dept_Name]");
                else
                    dt = BusinessObject.SelectMst_DepartmentList();

                chkdepartmentlist.DataSource = dt;

                chkdepartmentlist.DisplayMember = dt.Columns[1].ToString();
                chkdepartmentlist.ValueMember = dt.Columns[0].ToString();
            }
        }

        /// <summary>
        /// Wired to SelectedIndexChanged, which follows the highlighted row rather than its tick,
        /// so refreshes run when the selection moves to another item.
        /// </summary>
        private void chkdepartmentlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillemployee();
        }

        /// <summary>
        /// A company change cascades in dependency order: branches (or departments), then
        /// departments, then employees.
        /// </summary>
        private void chkcompanylist_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillBranch();
            Filldepartment();
            fillemployee();
        }

        private void Chkshiftlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            Filldepartment();
            fillemployee();
        }

        private void ChkDesignationList_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillemployeeDesig();
        }

        /// <summary>
        /// Runs both when selected and when FewCompany takes over. When selected it ticks every
        /// company and reloads all permitted branches ordered by CompanyID, then runs the usual
        /// cascade; because FewCompany is unchecked at that point, fillBranch reloads departments
        /// instead of branches.
        /// </summary>
        private void SelectAllCommany_CheckedChanged(object sender, EventArgs e)
        {
            if (SelectAllCommany.Checked == true)
            {
                for (int i = 0; i < chkcompanylist.Items.Count; i++)
                {
                    chkcompanylist.SetItemChecked(i, true);
                }
            }
            if (SelectAllCommany.Checked == true)
            {
                DataTable dt2;
                string branches = (Database.Branch_Per == null || Database.Branch_Per.Length == 0) ? "0" : Database.Branch_Per;
                if (Database.dbtype == "MS ACCESS")
                {
                    string fillbarnch = "Select * from Mst_Branch where BranchId in(" + branches + ") order by CompanyID";
                    dt2 = AccessDataBase.GetDataTable(fillbarnch);
                }
                else
                    dt2 = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Branch where BranchId in(" + branches + ") order by CompanyID");

                Chkshiftlist.DataSource = dt2;

                Chkshiftlist.DisplayMember = dt2.Columns[1].ToString();
                Chkshiftlist.ValueMember = dt2.Columns[0].ToString();
            }
            fillBranch();
            Filldepartment();
            fillemployee();
        }

        /// <summary>
        /// Ticks every branch when selected, then refreshes departments and employees; it also runs
        /// when Allshift1 takes over.
        /// </summary>
        private void Allshift_CheckedChanged(object sender, EventArgs e)
        {
            if (Allshift.Checked == true)
            {
                for (int i = 0; i < Chkshiftlist.Items.Count; i++)
                {
                    Chkshiftlist.SetItemChecked(i, true);
                }
            }
            Filldepartment();
            fillemployee();
        }

        /// <summary>
        /// Ticks every designation; the employee list is not refreshed here.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked == true)
            {
                for (int i = 0; i < ChkDesignationList.Items.Count; i++)
                {
                    ChkDesignationList.SetItemChecked(i, true);
                }
            }
        }
        /// <summary>
        /// Ticks or unticks every company. SetItemChecked raises ItemCheck, not
        /// SelectedIndexChanged, so none of the cascade handlers run.
        /// </summary>
        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox1.Checked == true)
            {
                for (int i = 0; i < chkcompanylist.Items.Count; i++)
                {
                    chkcompanylist.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < chkcompanylist.Items.Count; i++)
                {
                    chkcompanylist.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Same toggle for branches; departments and employees are not refreshed.
        /// </summary>
        private void CheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox2.Checked == true)
            {
                for (int i = 0; i < Chkshiftlist.Items.Count; i++)
                {
                    Chkshiftlist.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < Chkshiftlist.Items.Count; i++)
                {
                    Chkshiftlist.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Same toggle for departments; employees are not refreshed.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked == true)
            {
                for (int i = 0; i < chkdepartmentlist.Items.Count; i++)
                {
                    chkdepartmentlist.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < chkdepartmentlist.Items.Count; i++)
                {
                    chkdepartmentlist.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Same toggle for designations.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked == true)
            {
                for (int i = 0; i < ChkDesignationList.Items.Count; i++)
                {
                    ChkDesignationList.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < ChkDesignationList.Items.Count; i++)
                {
                    ChkDesignationList.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Same toggle for employees; Show Report reads these ticks in few-employee mode.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox5.Checked == true)
            {
                for (int i = 0; i < chkemployeelist.Items.Count; i++)
                {
                    chkemployeelist.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < chkemployeelist.Items.Count; i++)
                {
                    chkemployeelist.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Runs on both checking and unchecking. Switching between the company radios fires this
        /// handler and SelectAllCommany_CheckedChanged, so the cascade runs twice per switch.
        /// </summary>
        private void FewCompany_CheckedChanged(object sender, EventArgs e)
        {
            fillBranch();
            Filldepartment();
            fillemployee();
        }

        /// <summary>
        /// Ticks every department when selected; no employee refresh follows.
        /// </summary>
        private void AllDesignation_CheckedChanged(object sender, EventArgs e)
        {
                if (AllDesignation.Checked == true)
                {
                    for (int i = 0; i < chkdepartmentlist.Items.Count; i++)
                    {
                        chkdepartmentlist.SetItemChecked(i, true);
                    }
                }
        }

        /// <summary>
        /// Refreshes employees only; the same switch also fires Allshift_CheckedChanged, which
        /// refreshes departments too.
        /// </summary>
        private void Allshift1_CheckedChanged(object sender, EventArgs e)
        {
            fillemployee();
        }

        /// <summary>
        /// Searches only in few-employee mode, among active employees with ReginDate under 6
        /// characters in the permitted branches. Quotes are doubled before the text goes into the
        /// LIKE literal, so a'b is sent as a''b. The pattern '%text_%_%' needs at least two
        /// characters after the match: "ab" finds "abcd" but not "abc". The list is replaced only
        /// when rows came back and the box is not empty.
        /// </summary>
        private void txtSearchEmployee_TextChanged(object sender, EventArgs e)
        {
            if (optFewEmployee.Checked == true)
            {
                string Branch = "";
                if (Database.Branch_Per != null)
                {
                    Branch = Database.Branch_Per.ToString();
                    int len = Branch.Length;
                    if (Branch.Length == 0)
                    {
                        Branch = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                }

                string searchText = txtSearchEmployee.Text.Replace("'", "''");
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {

                    string filteremployee = "Select empid , Empname &' '& Empcode as Empname from mst_employee where active=1  and len(ReginDate)<6 and branchid in(" + Branch + ") and EmpName like '%" + searchText + "_%_%'  Order By Empname";
                    dt = AccessDataBase.GetDataTable(filteremployee);
                }
                else
                dt = Database.ExecuteTextDataTable(Database.constr, "Select empid, LOWER(empname) +'('+Empcode +')'   as Empname   from dbo.mst_employee where active=1  and len(ReginDate)<6    and branchid in(" + Branch + ") and EmpName like '%" + searchText + "_%_%'   Order By Empname");
                if (dt.Rows.Count > 0 && txtSearchEmployee.Text.ToString().Length > 0)
                {
                    chkemployeelist.DataSource = dt;

                    chkemployeelist.DisplayMember = dt.Columns[1].ToString();
                    chkemployeelist.ValueMember = dt.Columns[0].ToString();
                }

            }
            else
            {
            }
        }

        private void txtSearchEmployee_MouseEnter(object sender, EventArgs e)
        {
        }

        private void txtSearchEmployee_MouseLeave(object sender, EventArgs e)
        {
        }
        private void panel7_Employee_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel2_button_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel3_titleSele_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel1_Border_Paint(object sender, PaintEventArgs e)
        {
        }

        private void txtSearchEmployee_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Closes and resets Database.index; unlike btnClose_Click it leaves Database.formname as
        /// it is.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
            Database.index = 0;
        }

        private void pictureBox14_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the components container when disposing managed resources, then lets Form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their handlers. The code depends on these
        /// defaults: the All radios for company, branch, department, designation and employee start
        /// checked, and Performance is the checked report. Load is attached here, so it runs when
        /// the form is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            panel3_titleSele = new GroupBox();
            txtSearchEmployee = new TextBox();
            panel2_SelectionBy = new Panel();
            panel7_Employee = new Panel();
            checkBox5 = new CheckBox();
            chkemployeelist = new CheckedListBox();
            optFewEmployee = new RadioButton();
            optAllemployee = new RadioButton();
            panel6_Designation = new Panel();
            checkBox4 = new CheckBox();
            ChkDesignationList = new CheckedListBox();
            optFewEmployee0 = new RadioButton();
            radioButton1 = new RadioButton();
            panel5_Department = new Panel();
            checkBox3 = new CheckBox();
            chkdepartmentlist = new CheckedListBox();
            optfewDesignation = new RadioButton();
            AllDesignation = new RadioButton();
            panel4_Branch = new Panel();
            CheckBox2 = new CheckBox();
            Chkshiftlist = new CheckedListBox();
            Allshift1 = new RadioButton();
            Allshift = new RadioButton();
            panel1_Company = new Panel();
            CheckBox1 = new CheckBox();
            chkcompanylist = new CheckedListBox();
            FewCompany = new RadioButton();
            SelectAllCommany = new RadioButton();
            lblSelectionby = new GroupBox();
            btnClose = new Button();
            txttodate = new DateTimePicker();
            txtdate = new DateTimePicker();
            lblDate1 = new Label();
            btn_ShowReport = new Button();
            lbldate2 = new Label();
            chknewwindow = new CheckBox();
            optmonthlyperformence = new RadioButton();
            optmonthlyabsent = new RadioButton();
            optmonthlypresent = new RadioButton();
            optmonthlyattendence = new RadioButton();
            MonthlyPunhingreport = new RadioButton();
            RdMonthlyLeaveDetails = new RadioButton();
            RdAttendanceVertical = new RadioButton();
            RdAttendanceSummary = new RadioButton();
            radioButton3 = new RadioButton();
            radioButton2 = new RadioButton();
            optmonthlymachinerowpunch = new RadioButton();
            optmonthlyOvertimesumay = new RadioButton();
            RdDouleShift_Performance = new RadioButton();
            optmonthlylatearrival = new RadioButton();
            optmonthlymanualpunch = new RadioButton();
            optmispunch = new RadioButton();
            RdVerticalPerformance = new RadioButton();
            optmonthlyearlydeparture = new RadioButton();
            dataGridView1 = new DataGridView();
            saveFileDialog1 = new SaveFileDialog();
            groupBox1 = new GroupBox();
            panel3_titleSele.SuspendLayout();
            panel2_SelectionBy.SuspendLayout();
            panel7_Employee.SuspendLayout();
            panel6_Designation.SuspendLayout();
            panel5_Department.SuspendLayout();
            panel4_Branch.SuspendLayout();
            panel1_Company.SuspendLayout();
            lblSelectionby.SuspendLayout();
            ((ISupportInitialize)dataGridView1).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // panel3_titleSele
            // 
            panel3_titleSele.Controls.Add(txtSearchEmployee);
            panel3_titleSele.Controls.Add(panel2_SelectionBy);
            panel3_titleSele.Location = new Point(5, 60);
            panel3_titleSele.Name = "panel3_titleSele";
            panel3_titleSele.Size = new Size(818, 318);
            panel3_titleSele.TabIndex = 105;
            panel3_titleSele.TabStop = false;
            panel3_titleSele.Text = "Filter Employee";
            // 
            // txtSearchEmployee
            // 
            txtSearchEmployee.BackColor = Color.WhiteSmoke;
            txtSearchEmployee.BorderStyle = BorderStyle.FixedSingle;
            txtSearchEmployee.Location = new Point(650, 10);
            txtSearchEmployee.Multiline = true;
            txtSearchEmployee.Name = "txtSearchEmployee";
            txtSearchEmployee.Size = new Size(161, 18);
            txtSearchEmployee.TabIndex = 108;
            txtSearchEmployee.MouseClick += new MouseEventHandler(txtSearchEmployee_MouseClick);
            txtSearchEmployee.TextChanged += new EventHandler(txtSearchEmployee_TextChanged);
            txtSearchEmployee.MouseEnter += new EventHandler(txtSearchEmployee_MouseEnter);
            txtSearchEmployee.MouseLeave += new EventHandler(txtSearchEmployee_MouseLeave);
            // 
            // panel2_SelectionBy
            // 
            panel2_SelectionBy.BackColor = Color.White;
            panel2_SelectionBy.Controls.Add(panel7_Employee);
            panel2_SelectionBy.Controls.Add(panel6_Designation);
            panel2_SelectionBy.Controls.Add(panel5_Department);
            panel2_SelectionBy.Controls.Add(panel4_Branch);
            panel2_SelectionBy.Controls.Add(panel1_Company);
            panel2_SelectionBy.Location = new Point(6, 30);
            panel2_SelectionBy.Name = "panel2_SelectionBy";
            panel2_SelectionBy.Size = new Size(804, 281);
            panel2_SelectionBy.TabIndex = 103;
            panel2_SelectionBy.TabStop = true;
            // 
            // panel7_Employee
            // 
            panel7_Employee.AutoScroll = true;
            panel7_Employee.BackColor = Color.WhiteSmoke;
            panel7_Employee.BorderStyle = BorderStyle.FixedSingle;
            panel7_Employee.Controls.Add(checkBox5);
            panel7_Employee.Controls.Add(chkemployeelist);
            panel7_Employee.Controls.Add(optFewEmployee);
            panel7_Employee.Controls.Add(optAllemployee);
            panel7_Employee.Dock = DockStyle.Left;
            panel7_Employee.Location = new Point(644, 0);
            panel7_Employee.Name = "panel7_Employee";
            panel7_Employee.Size = new Size(161, 281);
            panel7_Employee.TabIndex = 14;
            // 
            // checkBox5
            // 
            checkBox5.AutoSize = true;
            checkBox5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBox5.Location = new Point(8, 42);
            checkBox5.Name = "checkBox5";
            checkBox5.Size = new Size(146, 19);
            checkBox5.TabIndex = 9;
            checkBox5.Text = "SelectAll/De-Select All";
            checkBox5.UseVisualStyleBackColor = true;
            checkBox5.CheckedChanged += new EventHandler(checkBox5_CheckedChanged);
            // 
            // chkemployeelist
            // 
            chkemployeelist.BackColor = Color.WhiteSmoke;
            chkemployeelist.BorderStyle = BorderStyle.None;
            chkemployeelist.Dock = DockStyle.Bottom;
            chkemployeelist.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkemployeelist.FormattingEnabled = true;
            chkemployeelist.HorizontalScrollbar = true;
            chkemployeelist.Location = new Point(0, 92);
            chkemployeelist.Name = "chkemployeelist";
            chkemployeelist.Size = new Size(159, 187);
            chkemployeelist.TabIndex = 8;
            // 
            // optFewEmployee
            // 
            optFewEmployee.AutoSize = true;
            optFewEmployee.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            optFewEmployee.Location = new Point(8, 21);
            optFewEmployee.Name = "optFewEmployee";
            optFewEmployee.Size = new Size(106, 19);
            optFewEmployee.TabIndex = 7;
            optFewEmployee.Text = "Few Employee";
            optFewEmployee.UseVisualStyleBackColor = true;
            optFewEmployee.CheckedChanged += new EventHandler(optFewEmployee_CheckedChanged);
            // 
            // optAllemployee
            // 
            optAllemployee.AutoSize = true;
            optAllemployee.Checked = true;
            optAllemployee.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            optAllemployee.Location = new Point(8, -1);
            optAllemployee.Name = "optAllemployee";
            optAllemployee.Size = new Size(96, 19);
            optAllemployee.TabIndex = 6;
            optAllemployee.TabStop = true;
            optAllemployee.Text = "All Employee";
            optAllemployee.UseVisualStyleBackColor = true;
            optAllemployee.CheckedChanged += new EventHandler(optAllemployee_CheckedChanged);
            // 
            // panel6_Designation
            // 
            panel6_Designation.AutoScroll = true;
            panel6_Designation.BackColor = Color.WhiteSmoke;
            panel6_Designation.BorderStyle = BorderStyle.FixedSingle;
            panel6_Designation.Controls.Add(checkBox4);
            panel6_Designation.Controls.Add(ChkDesignationList);
            panel6_Designation.Controls.Add(optFewEmployee0);
            panel6_Designation.Controls.Add(radioButton1);
            panel6_Designation.Dock = DockStyle.Left;
            panel6_Designation.Location = new Point(483, 0);
            panel6_Designation.Name = "panel6_Designation";
            panel6_Designation.Size = new Size(161, 281);
            panel6_Designation.TabIndex = 13;
            // 
            // checkBox4
            // 
            checkBox4.AutoSize = true;
            checkBox4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBox4.Location = new Point(4, 46);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new Size(146, 19);
            checkBox4.TabIndex = 9;
            checkBox4.Text = "SelectAll/De-Select All";
            checkBox4.UseVisualStyleBackColor = true;
            checkBox4.CheckedChanged += new EventHandler(checkBox4_CheckedChanged);
            // 
            // ChkDesignationList
            // 
            ChkDesignationList.BackColor = Color.WhiteSmoke;
            ChkDesignationList.BorderStyle = BorderStyle.None;
            ChkDesignationList.Dock = DockStyle.Bottom;
            ChkDesignationList.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ChkDesignationList.FormattingEnabled = true;
            ChkDesignationList.HorizontalScrollbar = true;
            ChkDesignationList.Location = new Point(0, 87);
            ChkDesignationList.Name = "ChkDesignationList";
            ChkDesignationList.Size = new Size(159, 192);
            ChkDesignationList.TabIndex = 8;
            ChkDesignationList.SelectedIndexChanged += new EventHandler(ChkDesignationList_SelectedIndexChanged);
            // 
            // optFewEmployee0
            // 
            optFewEmployee0.AutoSize = true;
            optFewEmployee0.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            optFewEmployee0.Location = new Point(5, 21);
            optFewEmployee0.Name = "optFewEmployee0";
            optFewEmployee0.Size = new Size(117, 19);
            optFewEmployee0.TabIndex = 7;
            optFewEmployee0.Text = "Few Designation";
            optFewEmployee0.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Checked = true;
            radioButton1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            radioButton1.Location = new Point(5, -1);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new Size(107, 19);
            radioButton1.TabIndex = 6;
            radioButton1.TabStop = true;
            radioButton1.Text = "All Designation";
            radioButton1.UseVisualStyleBackColor = true;
            radioButton1.CheckedChanged += new EventHandler(radioButton1_CheckedChanged);
            // 
            // panel5_Department
            // 
            panel5_Department.AutoScroll = true;
            panel5_Department.BackColor = Color.WhiteSmoke;
            panel5_Department.BorderStyle = BorderStyle.FixedSingle;
            panel5_Department.Controls.Add(checkBox3);
            panel5_Department.Controls.Add(chkdepartmentlist);
            panel5_Department.Controls.Add(optfewDesignation);
            panel5_Department.Controls.Add(AllDesignation);
            panel5_Department.Dock = DockStyle.Left;
            panel5_Department.Location = new Point(322, 0);
            panel5_Department.Name = "panel5_Department";
            panel5_Department.Size = new Size(161, 281);
            panel5_Department.TabIndex = 12;
            // 
            // checkBox3
            // 
            checkBox3.AutoSize = true;
            checkBox3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBox3.Location = new Point(5, 42);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new Size(146, 19);
            checkBox3.TabIndex = 9;
            checkBox3.Text = "SelectAll/De-Select All";
            checkBox3.UseVisualStyleBackColor = true;
            checkBox3.CheckedChanged += new EventHandler(checkBox3_CheckedChanged);
            // 
            // chkdepartmentlist
            // 
            chkdepartmentlist.BackColor = Color.WhiteSmoke;
            chkdepartmentlist.BorderStyle = BorderStyle.None;
            chkdepartmentlist.Dock = DockStyle.Bottom;
            chkdepartmentlist.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkdepartmentlist.FormattingEnabled = true;
            chkdepartmentlist.HorizontalScrollbar = true;
            chkdepartmentlist.Location = new Point(0, 87);
            chkdepartmentlist.Name = "chkdepartmentlist";
            chkdepartmentlist.Size = new Size(159, 192);
            chkdepartmentlist.TabIndex = 8;
            chkdepartmentlist.SelectedIndexChanged += new EventHandler(chkdepartmentlist_SelectedIndexChanged);
            // 
            // optfewDesignation
            // 
            optfewDesignation.AutoSize = true;
            optfewDesignation.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            optfewDesignation.Location = new Point(5, 21);
            optfewDesignation.Name = "optfewDesignation";
            optfewDesignation.Size = new Size(116, 19);
            optfewDesignation.TabIndex = 7;
            optfewDesignation.Text = "Few Department";
            optfewDesignation.UseVisualStyleBackColor = true;
            // 
            // AllDesignation
            // 
            AllDesignation.AutoSize = true;
            AllDesignation.Checked = true;
            AllDesignation.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            AllDesignation.Location = new Point(5, 0);
            AllDesignation.Name = "AllDesignation";
            AllDesignation.Size = new Size(106, 19);
            AllDesignation.TabIndex = 6;
            AllDesignation.TabStop = true;
            AllDesignation.Text = "All Department";
            AllDesignation.UseVisualStyleBackColor = true;
            AllDesignation.CheckedChanged += new EventHandler(AllDesignation_CheckedChanged);
            // 
            // panel4_Branch
            // 
            panel4_Branch.AutoScroll = true;
            panel4_Branch.BackColor = Color.WhiteSmoke;
            panel4_Branch.BorderStyle = BorderStyle.FixedSingle;
            panel4_Branch.Controls.Add(CheckBox2);
            panel4_Branch.Controls.Add(Chkshiftlist);
            panel4_Branch.Controls.Add(Allshift1);
            panel4_Branch.Controls.Add(Allshift);
            panel4_Branch.Dock = DockStyle.Left;
            panel4_Branch.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            panel4_Branch.Location = new Point(161, 0);
            panel4_Branch.Name = "panel4_Branch";
            panel4_Branch.Size = new Size(161, 281);
            panel4_Branch.TabIndex = 11;
            // 
            // CheckBox2
            // 
            CheckBox2.AutoSize = true;
            CheckBox2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CheckBox2.Location = new Point(5, 42);
            CheckBox2.Name = "CheckBox2";
            CheckBox2.Size = new Size(146, 19);
            CheckBox2.TabIndex = 9;
            CheckBox2.Text = "SelectAll/De-Select All";
            CheckBox2.UseVisualStyleBackColor = true;
            CheckBox2.CheckedChanged += new EventHandler(CheckBox2_CheckedChanged);
            // 
            // Chkshiftlist
            // 
            Chkshiftlist.BackColor = Color.WhiteSmoke;
            Chkshiftlist.BorderStyle = BorderStyle.None;
            Chkshiftlist.Dock = DockStyle.Bottom;
            Chkshiftlist.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Chkshiftlist.FormattingEnabled = true;
            Chkshiftlist.HorizontalScrollbar = true;
            Chkshiftlist.Location = new Point(0, 87);
            Chkshiftlist.Name = "Chkshiftlist";
            Chkshiftlist.Size = new Size(159, 192);
            Chkshiftlist.TabIndex = 8;
            Chkshiftlist.SelectedIndexChanged += new EventHandler(Chkshiftlist_SelectedIndexChanged);
            // 
            // Allshift1
            // 
            Allshift1.AutoSize = true;
            Allshift1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Allshift1.Location = new Point(5, 21);
            Allshift1.Name = "Allshift1";
            Allshift1.Size = new Size(90, 19);
            Allshift1.TabIndex = 7;
            Allshift1.Text = "Few Branch";
            Allshift1.UseVisualStyleBackColor = true;
            Allshift1.CheckedChanged += new EventHandler(Allshift1_CheckedChanged);
            // 
            // Allshift
            // 
            Allshift.AutoSize = true;
            Allshift.Checked = true;
            Allshift.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Allshift.Location = new Point(5, 0);
            Allshift.Name = "Allshift";
            Allshift.Size = new Size(80, 19);
            Allshift.TabIndex = 6;
            Allshift.TabStop = true;
            Allshift.Text = "All Branch";
            Allshift.UseVisualStyleBackColor = true;
            Allshift.CheckedChanged += new EventHandler(Allshift_CheckedChanged);
            // 
            // panel1_Company
            // 
            panel1_Company.AutoScroll = true;
            panel1_Company.BackColor = Color.WhiteSmoke;
            panel1_Company.BorderStyle = BorderStyle.FixedSingle;
            panel1_Company.Controls.Add(CheckBox1);
            panel1_Company.Controls.Add(chkcompanylist);
            panel1_Company.Controls.Add(FewCompany);
            panel1_Company.Controls.Add(SelectAllCommany);
            panel1_Company.Dock = DockStyle.Left;
            panel1_Company.Location = new Point(0, 0);
            panel1_Company.Name = "panel1_Company";
            panel1_Company.Size = new Size(161, 281);
            panel1_Company.TabIndex = 10;
            // 
            // CheckBox1
            // 
            CheckBox1.AutoSize = true;
            CheckBox1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CheckBox1.Location = new Point(3, 46);
            CheckBox1.Name = "CheckBox1";
            CheckBox1.Size = new Size(146, 19);
            CheckBox1.TabIndex = 6;
            CheckBox1.Text = "SelectAll/De-Select All";
            CheckBox1.UseVisualStyleBackColor = true;
            CheckBox1.CheckedChanged += new EventHandler(CheckBox1_CheckedChanged);
            // 
            // chkcompanylist
            // 
            chkcompanylist.BackColor = Color.WhiteSmoke;
            chkcompanylist.BorderStyle = BorderStyle.None;
            chkcompanylist.Dock = DockStyle.Bottom;
            chkcompanylist.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkcompanylist.FormattingEnabled = true;
            chkcompanylist.HorizontalScrollbar = true;
            chkcompanylist.Location = new Point(0, 87);
            chkcompanylist.Name = "chkcompanylist";
            chkcompanylist.Size = new Size(159, 192);
            chkcompanylist.TabIndex = 5;
            chkcompanylist.SelectedIndexChanged += new EventHandler(chkcompanylist_SelectedIndexChanged);
            // 
            // FewCompany
            // 
            FewCompany.AutoSize = true;
            FewCompany.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FewCompany.Location = new Point(5, 21);
            FewCompany.Name = "FewCompany";
            FewCompany.Size = new Size(101, 19);
            FewCompany.TabIndex = 4;
            FewCompany.Text = "Few company";
            FewCompany.UseVisualStyleBackColor = true;
            FewCompany.CheckedChanged += new EventHandler(FewCompany_CheckedChanged);
            // 
            // SelectAllCommany
            // 
            SelectAllCommany.AutoSize = true;
            SelectAllCommany.Checked = true;
            SelectAllCommany.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            SelectAllCommany.Location = new Point(5, -1);
            SelectAllCommany.Name = "SelectAllCommany";
            SelectAllCommany.Size = new Size(93, 19);
            SelectAllCommany.TabIndex = 3;
            SelectAllCommany.TabStop = true;
            SelectAllCommany.Text = "All Company";
            SelectAllCommany.UseVisualStyleBackColor = true;
            SelectAllCommany.CheckedChanged += new EventHandler(SelectAllCommany_CheckedChanged);
            // 
            // lblSelectionby
            // 
            lblSelectionby.Controls.Add(btnClose);
            lblSelectionby.Controls.Add(txttodate);
            lblSelectionby.Controls.Add(txtdate);
            lblSelectionby.Controls.Add(lblDate1);
            lblSelectionby.Controls.Add(btn_ShowReport);
            lblSelectionby.Controls.Add(lbldate2);
            lblSelectionby.Controls.Add(chknewwindow);
            lblSelectionby.Location = new Point(5, 11);
            lblSelectionby.Name = "lblSelectionby";
            lblSelectionby.Size = new Size(818, 49);
            lblSelectionby.TabIndex = 106;
            lblSelectionby.TabStop = false;
            lblSelectionby.Text = "Selection";
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.WhiteSmoke;
            btnClose.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnClose.ForeColor = Color.Black;
            btnClose.Location = new Point(539, 15);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(100, 28);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // txttodate
            // 
            txttodate.CalendarMonthBackground = Color.WhiteSmoke;
            txttodate.CalendarTitleBackColor = Color.WhiteSmoke;
            txttodate.Format = DateTimePickerFormat.Custom;
            txttodate.Location = new Point(183, 17);
            txttodate.Name = "txttodate";
            txttodate.Size = new Size(91, 20);
            txttodate.TabIndex = 1;
            // 
            // txtdate
            // 
            txtdate.CalendarMonthBackground = Color.WhiteSmoke;
            txtdate.CalendarTitleBackColor = Color.WhiteSmoke;
            txtdate.Format = DateTimePickerFormat.Custom;
            txtdate.Location = new Point(55, 17);
            txtdate.Name = "txtdate";
            txtdate.Size = new Size(89, 20);
            txtdate.TabIndex = 0;
            // 
            // lblDate1
            // 
            lblDate1.AutoSize = true;
            lblDate1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDate1.Location = new Point(6, 17);
            lblDate1.Name = "lblDate1";
            lblDate1.Size = new Size(43, 16);
            lblDate1.TabIndex = 0;
            lblDate1.Text = "From";
            // 
            // btn_ShowReport
            // 
            btn_ShowReport.BackColor = Color.WhiteSmoke;
            btn_ShowReport.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn_ShowReport.ForeColor = Color.Black;
            btn_ShowReport.Location = new Point(433, 15);
            btn_ShowReport.Name = "btn_ShowReport";
            btn_ShowReport.Size = new Size(100, 28);
            btn_ShowReport.TabIndex = 0;
            btn_ShowReport.Text = "Show Report";
            btn_ShowReport.UseVisualStyleBackColor = false;
            btn_ShowReport.Click += new EventHandler(btn_ShowReport_Click);
            // 
            // lbldate2
            // 
            lbldate2.AutoSize = true;
            lbldate2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbldate2.Location = new Point(150, 17);
            lbldate2.Name = "lbldate2";
            lbldate2.Size = new Size(27, 16);
            lbldate2.TabIndex = 0;
            lbldate2.Text = "To";
            // 
            // chknewwindow
            // 
            chknewwindow.AutoSize = true;
            chknewwindow.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chknewwindow.Location = new Point(290, 19);
            chknewwindow.Name = "chknewwindow";
            chknewwindow.Size = new Size(100, 19);
            chknewwindow.TabIndex = 1;
            chknewwindow.Text = "Show Report ";
            chknewwindow.UseVisualStyleBackColor = true;
            chknewwindow.Visible = false;
            // 
            // optmonthlyperformence
            // 
            optmonthlyperformence.AutoSize = true;
            optmonthlyperformence.Checked = true;
            optmonthlyperformence.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            optmonthlyperformence.Location = new Point(13, 26);
            optmonthlyperformence.Name = "optmonthlyperformence";
            optmonthlyperformence.Size = new Size(103, 20);
            optmonthlyperformence.TabIndex = 107;
            optmonthlyperformence.TabStop = true;
            optmonthlyperformence.Text = "Performance";
            optmonthlyperformence.UseVisualStyleBackColor = true;
            // 
            // optmonthlyabsent
            // 
            optmonthlyabsent.AutoSize = true;
            optmonthlyabsent.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            optmonthlyabsent.Location = new Point(359, 26);
            optmonthlyabsent.Name = "optmonthlyabsent";
            optmonthlyabsent.Size = new Size(68, 20);
            optmonthlyabsent.TabIndex = 110;
            optmonthlyabsent.Text = "Absent";
            optmonthlyabsent.UseVisualStyleBackColor = true;
            // 
            // optmonthlypresent
            // 
            optmonthlypresent.AutoSize = true;
            optmonthlypresent.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            optmonthlypresent.Location = new Point(130, 26);
            optmonthlypresent.Name = "optmonthlypresent";
            optmonthlypresent.Size = new Size(72, 20);
            optmonthlypresent.TabIndex = 109;
            optmonthlypresent.Text = "Present";
            optmonthlypresent.UseVisualStyleBackColor = true;
            // 
            // optmonthlyattendence
            // 
            optmonthlyattendence.AutoSize = true;
            optmonthlyattendence.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            optmonthlyattendence.Location = new Point(234, 26);
            optmonthlyattendence.Name = "optmonthlyattendence";
            optmonthlyattendence.Size = new Size(94, 20);
            optmonthlyattendence.TabIndex = 108;
            optmonthlyattendence.Text = "Attendence";
            optmonthlyattendence.UseVisualStyleBackColor = true;
            // 
            // MonthlyPunhingreport
            // 
            MonthlyPunhingreport.AutoSize = true;
            MonthlyPunhingreport.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            MonthlyPunhingreport.Location = new Point(135, 83);
            MonthlyPunhingreport.Name = "MonthlyPunhingreport";
            MonthlyPunhingreport.Size = new Size(109, 20);
            MonthlyPunhingreport.TabIndex = 112;
            MonthlyPunhingreport.Text = "Monthly In-Out";
            MonthlyPunhingreport.UseVisualStyleBackColor = true;
            // 
            // RdMonthlyLeaveDetails
            // 
            RdMonthlyLeaveDetails.AutoSize = true;
            RdMonthlyLeaveDetails.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            RdMonthlyLeaveDetails.Location = new Point(447, 26);
            RdMonthlyLeaveDetails.Name = "RdMonthlyLeaveDetails";
            RdMonthlyLeaveDetails.Size = new Size(109, 20);
            RdMonthlyLeaveDetails.TabIndex = 111;
            RdMonthlyLeaveDetails.Text = "Leave Details";
            RdMonthlyLeaveDetails.UseVisualStyleBackColor = true;
            // 
            // RdAttendanceVertical
            // 
            RdAttendanceVertical.AutoSize = true;
            RdAttendanceVertical.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            RdAttendanceVertical.Location = new Point(690, 86);
            RdAttendanceVertical.Name = "RdAttendanceVertical";
            RdAttendanceVertical.Size = new Size(142, 20);
            RdAttendanceVertical.TabIndex = 124;
            RdAttendanceVertical.Text = "Attendence Vertical";
            RdAttendanceVertical.UseVisualStyleBackColor = true;
            // 
            // RdAttendanceSummary
            // 
            RdAttendanceSummary.AutoSize = true;
            RdAttendanceSummary.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            RdAttendanceSummary.Location = new Point(845, 89);
            RdAttendanceSummary.Name = "RdAttendanceSummary";
            RdAttendanceSummary.Size = new Size(157, 20);
            RdAttendanceSummary.TabIndex = 123;
            RdAttendanceSummary.Text = " Attendance Summary";
            RdAttendanceSummary.UseVisualStyleBackColor = true;
            RdAttendanceSummary.Visible = false;
            // 
            // radioButton3
            // 
            radioButton3.AutoSize = true;
            radioButton3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            radioButton3.Location = new Point(482, 86);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new Size(73, 20);
            radioButton3.TabIndex = 122;
            radioButton3.Text = "Cust.Txt";
            radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            radioButton2.Location = new Point(560, 86);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(127, 20);
            radioButton2.TabIndex = 121;
            radioButton2.Text = "Sample Report InTxt";
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // optmonthlymachinerowpunch
            // 
            optmonthlymachinerowpunch.AutoSize = true;
            optmonthlymachinerowpunch.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            optmonthlymachinerowpunch.Location = new Point(15, 82);
            optmonthlymachinerowpunch.Name = "optmonthlymachinerowpunch";
            optmonthlymachinerowpunch.Size = new Size(116, 20);
            optmonthlymachinerowpunch.TabIndex = 118;
            optmonthlymachinerowpunch.Text = "Machine punch";
            optmonthlymachinerowpunch.UseVisualStyleBackColor = true;
            // 
            // optmonthlyOvertimesumay
            // 
            optmonthlyOvertimesumay.AutoSize = true;
            optmonthlyOvertimesumay.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            optmonthlyOvertimesumay.Location = new Point(774, 26);
            optmonthlyOvertimesumay.Name = "optmonthlyOvertimesumay";
            optmonthlyOvertimesumay.Size = new Size(105, 20);
            optmonthlyOvertimesumay.TabIndex = 117;
            optmonthlyOvertimesumay.Text = "OT Summary";
            optmonthlyOvertimesumay.UseVisualStyleBackColor = true;
            // 
            // RdDouleShift_Performance
            // 
            RdDouleShift_Performance.AutoSize = true;
            RdDouleShift_Performance.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            RdDouleShift_Performance.Location = new Point(832, 133);
            RdDouleShift_Performance.Name = "RdDouleShift_Performance";
            RdDouleShift_Performance.Size = new Size(170, 20);
            RdDouleShift_Performance.TabIndex = 114;
            RdDouleShift_Performance.Text = "Doule Shift Performance";
            RdDouleShift_Performance.UseVisualStyleBackColor = true;
            RdDouleShift_Performance.Visible = false;
            // 
            // optmonthlylatearrival
            // 
            optmonthlylatearrival.AutoSize = true;
            optmonthlylatearrival.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            optmonthlylatearrival.Location = new Point(560, 26);
            optmonthlylatearrival.Name = "optmonthlylatearrival";
            optmonthlylatearrival.Size = new Size(93, 20);
            optmonthlylatearrival.TabIndex = 120;
            optmonthlylatearrival.Text = "Late Arrival";
            optmonthlylatearrival.UseVisualStyleBackColor = true;
            // 
            // optmonthlymanualpunch
            // 
            optmonthlymanualpunch.AutoSize = true;
            optmonthlymanualpunch.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            optmonthlymanualpunch.Location = new Point(246, 84);
            optmonthlymanualpunch.Name = "optmonthlymanualpunch";
            optmonthlymanualpunch.Size = new Size(110, 20);
            optmonthlymanualpunch.TabIndex = 116;
            optmonthlymanualpunch.Text = "Manual Punch";
            optmonthlymanualpunch.UseVisualStyleBackColor = true;
            // 
            // optmispunch
            // 
            optmispunch.AutoSize = true;
            optmispunch.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            optmispunch.Location = new Point(659, 26);
            optmispunch.Name = "optmispunch";
            optmispunch.Size = new Size(112, 20);
            optmispunch.TabIndex = 119;
            optmispunch.Text = "Missing Punch";
            optmispunch.UseVisualStyleBackColor = true;
            // 
            // RdVerticalPerformance
            // 
            RdVerticalPerformance.AutoSize = true;
            RdVerticalPerformance.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            RdVerticalPerformance.Location = new Point(832, 159);
            RdVerticalPerformance.Name = "RdVerticalPerformance";
            RdVerticalPerformance.Size = new Size(198, 20);
            RdVerticalPerformance.TabIndex = 113;
            RdVerticalPerformance.Text = "Attendance Details for Single";
            RdVerticalPerformance.UseVisualStyleBackColor = true;
            RdVerticalPerformance.Visible = false;
            // 
            // optmonthlyearlydeparture
            // 
            optmonthlyearlydeparture.AutoSize = true;
            optmonthlyearlydeparture.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            optmonthlyearlydeparture.Location = new Point(357, 84);
            optmonthlyearlydeparture.Name = "optmonthlyearlydeparture";
            optmonthlyearlydeparture.Size = new Size(120, 20);
            optmonthlyearlydeparture.TabIndex = 115;
            optmonthlyearlydeparture.Text = "Early Departure";
            optmonthlyearlydeparture.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            dataGridView1.BackgroundColor = Color.WhiteSmoke;
            dataGridView1.BorderStyle = BorderStyle.None;
            dataGridView1.Location = new Point(1665, 38);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new Size(27, 45);
            dataGridView1.TabIndex = 125;
            // The grid sits outside the form and only carries the export rows. Under Mono a shown grid
            // narrower than its row headers throws while painting with no columns, which ends ShowDialog.
            dataGridView1.Visible = false;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(RdMonthlyLeaveDetails);
            groupBox1.Controls.Add(optmonthlymachinerowpunch);
            groupBox1.Controls.Add(MonthlyPunhingreport);
            groupBox1.Controls.Add(optmispunch);
            groupBox1.Controls.Add(optmonthlymanualpunch);
            groupBox1.Controls.Add(RdAttendanceVertical);
            groupBox1.Controls.Add(optmonthlyearlydeparture);
            groupBox1.Controls.Add(optmonthlyOvertimesumay);
            groupBox1.Controls.Add(optmonthlyattendence);
            groupBox1.Controls.Add(optmonthlylatearrival);
            groupBox1.Controls.Add(optmonthlyperformence);
            groupBox1.Controls.Add(radioButton3);
            groupBox1.Controls.Add(optmonthlyabsent);
            groupBox1.Controls.Add(radioButton2);
            groupBox1.Controls.Add(optmonthlypresent);
            groupBox1.Location = new Point(5, 377);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(911, 146);
            groupBox1.TabIndex = 147;
            groupBox1.TabStop = false;
            groupBox1.Text = "Selection Report";
            // 
            // MonthlyUpdated
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new Size(1386, 530);
            Controls.Add(groupBox1);
            Controls.Add(dataGridView1);
            Controls.Add(RdDouleShift_Performance);
            Controls.Add(RdAttendanceSummary);
            Controls.Add(lblSelectionby);
            Controls.Add(RdVerticalPerformance);
            Controls.Add(panel3_titleSele);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MonthlyUpdated";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += new EventHandler(MonthlyUpdated_Load);
            panel3_titleSele.ResumeLayout(false);
            panel3_titleSele.PerformLayout();
            panel2_SelectionBy.ResumeLayout(false);
            panel7_Employee.ResumeLayout(false);
            panel7_Employee.PerformLayout();
            panel6_Designation.ResumeLayout(false);
            panel6_Designation.PerformLayout();
            panel5_Department.ResumeLayout(false);
            panel5_Department.PerformLayout();
            panel4_Branch.ResumeLayout(false);
            panel4_Branch.PerformLayout();
            panel1_Company.ResumeLayout(false);
            panel1_Company.PerformLayout();
            lblSelectionby.ResumeLayout(false);
            lblSelectionby.PerformLayout();
            ((ISupportInitialize)dataGridView1).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
                    
    }
}
