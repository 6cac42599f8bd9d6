/*
 * A Windows Forms screen for approving or rejecting leave applications. On load it sets the label
 * language, fills the status and leave-type lists, and binds the grid to applications where
 * ApprovedBy is 1, limited to the branches in the current user's Branch_per list. Clicking a grid
 * row stores that row's RwId in ID and loads the application and employee details into the form.
 * Save and Delete then act on that ID. Each query has two forms, one for the MS ACCESS mode and
 * one for the SQL Server path, chosen by Database.dbtype.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelreVo;
namespace Zaltezo._7
{
    public partial class LeaveApproval : Form
    {
         
        #region Globle Variable Declarations
        /// <summary>
        /// RwId of the application currently shown; 0 means none is selected. A grid click sets it,
        /// Save and Delete act on it, and Delete resets it to 0.
        /// </summary>
        int ID = 0;
        /// <summary>
        /// Because these are static, they hold the employee id, email and company name of the
        /// application loaded last. All instances of the form share them, and they keep their
        /// values after the form closes.
        /// </summary>
        public static double empid = 0;
        public static string emailaddress;
        public static string cname;
      
        #endregion
        #region Constructor
        public LeaveApproval()
        {
            // Creates the designer controls that every handler here reads or writes, so nothing
            // may touch them before this call.
            InitializeComponent();
        }
        #endregion
        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Sets the label, radio button and button texts from Database.language. Any value that
        /// matches no block leaves the texts set in the designer.
        /// </summary>
        private void SetLanguage()
        {
 
            if (Database.language == "English")
            {
                lblListofEmp.Text = "List Of Employee For Leave";
                lblEmpDetails.Text = "Emp Details";
                lblEmpCode.Text = "Employee Code *";
                lblFromDate.Text = "Date From*";
                lblToDate.Text = "To Date*";
                lblStatus.Text = "Status";
                lblEmpName.Text = "Employee Name";
                lblFather.Text = "Father/Husband Name";
                lblDesig.Text = "Designation";
                lblCompany.Text = "Company";
                lblCardNo.Text = "Card No";
                lblDept.Text = "Department";
                lblEmail.Text = "Email";
                lblLeaveDetails.Text = "Leave Details";
                lblLeaveName.Text = "Leave Name*";
                lblReason.Text = "Reason";
                lblRemark.Text = "Remarks";
                lblLeaveDur.Text = "Leave Duration";
                rb_Quarter.Text = "Quarter";
                rb_HalfDay.Text = "Half Day";
                rb_ThreeFourth.Text = "Three Fourth";
                rb_FullDay.Text = "Full Day";
                btnSave.Text = "Save";
                btnDelete.Text = "Delete";
                btnClose.Text = "Close";


            }
   
           else if (Database.language == "Korea")
            {
                lblListofEmp.Text = "연차 직원 목록";
                lblEmpDetails.Text = "Emp Details";
                lblEmpCode.Text = "직원. 코드*";
                lblFromDate.Text = "시작일*";
                lblToDate.Text = "종료일*";
                lblStatus.Text = "Status";
                lblEmpName.Text = "직원 이름";
                lblFather.Text = "아버지/ 남편 이름";
                lblDesig.Text = "직급";
                lblCompany.Text = "회사";
                lblCardNo.Text = "카드 번호";
                lblDept.Text = "부서";
                lblEmail.Text = "이메일 ID";
                lblLeaveDetails.Text = "연차 세부 사항";
                lblLeaveName.Text = "연차 이름*";
                lblReason.Text = "이유";
                lblRemark.Text = "비고";
                lblLeaveDur.Text = "연차 기간";
                rb_Quarter.Text = "연차 기간";
                rb_HalfDay.Text = "4분의 1";
                rb_ThreeFourth.Text = "4분의 3";
                rb_FullDay.Text = "전일 ";
                btnSave.Text = "저장";
                btnDelete.Text = "삭제";
                btnClose.Text = "취소";
            }
            else if (Database.language == "Arabic")
            {
                lblListofEmp.Text = "قائمة الموظف للإجازة";
                lblEmpDetails.Text = "تفاصيل الموظف";
                lblEmpCode.Text = "رمز الموظف *";
                lblFromDate.Text = "التاريخ من*";
                lblToDate.Text = "ان يذهب في موعد*";
                lblStatus.Text = "الحالة";
                lblEmpName.Text = "اسم الموظف";
                lblFather.Text = "الأب / اسم الزوج";
                lblDesig.Text = "تعيين";
                lblCompany.Text = "شركة";
                lblCardNo.Text = "لا بطاقة";
                lblDept.Text = "\uF0D8 قسم، أقسام";
                lblEmail.Text = "بريد";
                lblLeaveDetails.Text = "اترك التفاصيل";
                lblLeaveName.Text = "ترك اسم *";
                lblReason.Text = "السبب";
                lblRemark.Text = "ملاحظات";
                lblLeaveDur.Text = "ترك المدة";
                rb_Quarter.Text = "ربع";
                rb_HalfDay.Text = "نصف يوم";
                rb_ThreeFourth.Text = "ثلاثة ارباع";
                rb_FullDay.Text = "يوم كامل";
                btnSave.Text = "حفظ";
                btnDelete.Text = "حذف";
                btnClose.Text = "قريب";
            }
            // This starts a second if chain rather than continuing the first. Because the language
            // strings all differ, a given value still matches at most one block.
            if (Database.language == "Persian")
            {
                lblListofEmp.Text = "لیست خروج";
                lblEmpDetails.Text = "مشخصات کارمند";
                lblEmpCode.Text = "کد کارمندی";
                lblFromDate.Text = "از تاریخ";
                lblToDate.Text = "تا تاریخ";
                lblStatus.Text = "وضعیت";
                lblEmpName.Text = "نام کارمند";
                lblFather.Text = "نام پدر";
                lblDesig.Text = "شغل";
                lblCompany.Text = "Designation";
                lblCardNo.Text = "شماره کارت";
                lblDept.Text = "نمودار حاظر دپارتمان";
                lblEmail.Text = "ایمیل شد";
                lblLeaveDetails.Text = "اضافه / ویرایش جزئیات را خروج";
                lblLeaveName.Text = "عنوان خروج";
                lblReason.Text = "دلیل";
                lblRemark.Text = "ملاحظات";
                lblLeaveDur.Text = "مدت زمان خروج";
                rb_Quarter.Text = "یک چهارم روز";
                rb_HalfDay.Text = "نیم روز";
                rb_ThreeFourth.Text = "سه چهارم";
                rb_FullDay.Text = "روز کامل";
                btnSave.Text = "ذخیره";
                btnDelete.Text = "حذف";
                btnClose.Text = "بستن";
            }
            else if (Database.language == "Thai")
            {
                lblListofEmp.Text = "พนักงาน";
                lblEmpDetails.Text = "ข้อมูลพนักงาน";
                lblEmpCode.Text = "รหัสพนักงาน";
                lblFromDate.Text = "ขอลาจากวันที่";
                lblToDate.Text = "ถึงวันที่";
                lblStatus.Text = "Status";
                lblEmpName.Text = "ชื่อพนักงาน";
                lblFather.Text = "นามสกุล";
                lblDesig.Text = "ตำแหน่ง";
                lblCompany.Text = "บริษัท";
                lblCardNo.Text = "หมายเลขบัตร ";
                lblDept.Text = "แผนก";
                lblEmail.Text = "อีเมล";
                lblLeaveDetails.Text = "รายละเอียดการลางาน";
                lblLeaveName.Text = "ประเภทการลา ";
                lblReason.Text = "เหตุผลที่ขอลา";
                lblRemark.Text = "หมายเหตุ";
                lblLeaveDur.Text = "จำนวนชั่วโมงที่ขอลางาน";
                rb_Quarter.Text = "Quarter";
                rb_HalfDay.Text = "ครึ่งวัน";
                rb_ThreeFourth.Text = "สามสี่";
                rb_FullDay.Text = "เต็มวัน";
                btnSave.Text = "บันทึก";
                btnDelete.Text = "ลบ";
                btnClose.Text = "ปิด";
            }
            else if (Database.language == "Turkish")
            {
                lblListofEmp.Text = "Tatil için Çalışan Listesi";
                lblEmpDetails.Text = "Çalışan bilgileri";
                lblEmpCode.Text = "Calisan kodu";
                lblFromDate.Text = "Tarihten";
                lblToDate.Text = "Tarihe";
                lblStatus.Text = "Statu";
                lblEmpName.Text = "Calisan ismi";
                lblFather.Text = "Baba/koca adi";
                lblDesig.Text = "Atama";
                lblCompany.Text = "Firma";
                lblCardNo.Text = "Kart no";
                lblDept.Text = "Departman";
                lblEmail.Text = "e-mail";
                lblLeaveDetails.Text = "Erken cikis detay tanimlamasi";
                lblLeaveName.Text = "Ad bırak";
                lblReason.Text = "neden";
                lblRemark.Text = "Remarks";
                lblLeaveDur.Text = "İzin Süresi";
                rb_Quarter.Text = "çeyrek";
                rb_HalfDay.Text = "Yarım gün";
                rb_ThreeFourth.Text = "Üç Dördüncü";
                rb_FullDay.Text = "Tam gün";
                btnSave.Text = "Kayıt etmek";
                btnDelete.Text = "silmek";
                btnClose.Text = "Kapat";
            }


        }

        #region Eventhandling

        /// <summary>
        /// Control texts are set before any data is bound. Nothing else loads when no user is
        /// logged in (Database.uid is null).
        /// </summary>
        private void LeaveApproval_Load(object sender, EventArgs e)
        {
            SetLanguage();
            //textbox messages
            txtSearchByEmpCode.Text = "Enter Employee Name";
          
         
            if (Database.uid == null)
            {
           

              
            }
            else
            {

                // btnSave reads SelectedIndex rather than the text. Index 1 means Approved, and
                // any other index, including this placeholder at 0, is saved as UnApproved, so
                // this insertion order matters.
                cb_Status.Items.Insert(0, "..Select Status..");
                cb_Status.Items.Insert(1, "Approved");
                cb_Status.Items.Insert(2, "UnApproved");
                cb_Status.SelectedIndex = 0;
                DataTable ds = new DataTable();
                // The Access query and BusinessObject.SelectMst_LeaveTypeList are expected to
                // return the same shape: id in the first column and name in the second, because
                // the binding below refers to columns by position.
                if (Database.dbtype == "MS ACCESS")
                {
                    ds = AccessDataBase.GetDataTable("SELECT [LeaveTypeId],[LTypeName] FROM [Mst_LeaveType]  Order by [LTypeName]");
                    
                }
                else
                {
                    ds = BusinessObject.SelectMst_LeaveTypeList();
                }
                // The DataSource is assigned before ValueMember and DisplayMember, so the members
                // name columns of the table that is already bound. Column 0 gives the value that
                // SelectedValue is later matched against LeaveId, and column 1 gives the shown
                // name.
                cb_LeaveName.DataSource = ds;
                cb_LeaveName.ValueMember = ds.Columns[0].ToString();
                cb_LeaveName.DisplayMember = ds.Columns[1].ToString();

                // Load runs before any grid click can set ID, so this lookup uses rwid 0. The
                // detail fields are filled only if a row with that RwId exists.
                int id = Convert.ToInt32(ID.ToString());
            
                DataTable dt = new DataTable();

                // Access formats the dates as mm/dd/yyyy. The SQL Server query uses CONVERT style
                // 103, which gives dd/mm/yyyy. btnSave and AccessSaveApproval rely on these exact
                // layouts when they pick the text apart.
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("SELECT Leave.RwId,emp.EmailAddress,Format (FromDate,'mm/dd/yyyy') as fromDate, Reason,Remark,Format (ToDate,'mm/dd/yyyy') as ToDate,Leave.Leaveid,Dur1,Dur2,Dur3,Dur4,ApprovedStatus,emp.empid,emp.empcode,Emp.Empname,emp.FatherName,com.CompanyName,desig.Desig_Name,emp.companyid,emp.CardNo,Dept.Dept_name ,leavetype.LTypeName,Leave.ApplicationDate FROM mst_LeaveApplication Leave,mst_Employee emp,Mst_LeaveType leavetype,mst_department Dept,Mst_Company com ,Mst_Designation desig  WHERE Leave.empid=emp.empid and emp.deptid=dept.deptid and Leave.leaveid=leavetype.leaveTypeid and com.Companyid=emp.companyid and desig.desigId=emp.desigId and rwid =" + id + "");
                   
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database.constr, "SELECT Leave.RwId,emp.EmailAddress,CONVERT(varchar(10), FromDate,103) as fromDate, Reason,Remark, CONVERT(varchar(10), ToDate,103) as ToDate,Leave.Leaveid,Dur1,Dur2,Dur3,Dur4,ApprovedStatus,emp.empid,emp.empcode,Emp.Empname,emp.FatherName,com.CompanyName,desig.Desig_Name,emp.companyid,emp.CardNo,Dept.Dept_name ,leavetype.LTypeName,Leave.ApplicationDate FROM mst_LeaveApplication Leave,mst_Employee emp,Mst_LeaveType leavetype,mst_department Dept,Mst_Company com ,Mst_Designation desig  WHERE Leave.empid=emp.empid and emp.deptid=dept.deptid and Leave.leaveid=leavetype.leaveTypeid and com.Companyid=emp.companyid and desig.desigId=emp.desigId and rwid =" + id + "");
                }
                // When no row is found the form stays blank, and ID stays 0, so Save reports that
                // no employee is selected.
                if (dt.Rows.Count <= 0)
                { 
                }
                else
                {                             
             
                    // This is stored in the static field, so it changes the value seen by all
                    // instances.
                    empid = Convert.ToInt32(dt.Rows[0]["Empid"].ToString());
                    txtCardNo.Text = dt.Rows[0]["CardNo"].ToString();
                    
                    // A radio button is checked only when its duration column renders to more than
                    // two characters. A DBNull renders as "" (length 0) and is skipped. If several
                    // columns pass, the checks run in order dur1 to dur4, so the later ones are
                    // applied last.
                    if (dt.Rows[0]["dur1"].ToString().Length > 2)
                    {
                        rb_Quarter.Checked = true; 
                    }
                
                    if (dt.Rows[0]["dur2"].ToString().Length > 2)
                    {
                        rb_HalfDay.Checked = true;
                    }
             
                    if (dt.Rows[0]["dur3"].ToString().Length > 2)
                    {
                        rb_ThreeFourth.Checked = true; 
                    }
                
                    if (dt.Rows[0]["dur4"].ToString().Length > 2)
                    {
                        rb_FullDay.Checked = true;
                    }
                    txtEmpCode.Text = dt.Rows[0]["empcode"].ToString();
                    txtEmpName.Text = dt.Rows[0]["empname"].ToString();
                    // Selects the leave type whose value column matches LeaveId. This works only
                    // because the combo was bound before this point.
                    cb_LeaveName.SelectedValue = dt.Rows[0]["LeaveId"].ToString();
                    txtEmpName.Text = dt.Rows[0]["empname"].ToString();
                    txtFatherName.Text = dt.Rows[0]["Fathername"].ToString();
                    txtEmailaddress.Text = dt.Rows[0]["EmailAddress"].ToString();
                    txtDesignation.Text = dt.Rows[0]["Desig_Name"].ToString();
                    txtcompnay.Text = dt.Rows[0]["companyname"].ToString();
                    txtdepartment.Text = dt.Rows[0]["Dept_Name"].ToString();
                    // The text is the formatted date string from the query, so its layout depends
                    // on which database mode produced it.
                    txtDateFrom.Text = dt.Rows[0]["FromDate"].ToString();
                    txtToFrom.Text = dt.Rows[0]["ToDate"].ToString();
                    txtReason.Text = dt.Rows[0]["Reason"].ToString();
                    txtRemarks.Text = dt.Rows[0]["Remark"].ToString();
                    emailaddress = dt.Rows[0]["EmailAddress"].ToString();
                    // Setting Text tries to match one of the three items inserted above. Whether
                    // it moves SelectedIndex, which Save reads, depends on the combo's drop-down
                    // style.
                    cb_Status.Text = dt.Rows[0]["ApprovedStatus"].ToString();
                    cname = dt.Rows[0]["Companyname"].ToString();
                    
                  
                }
            }
            // The grid is bound only for a logged-in user, because BindGridView builds its user
            // query from Database.uid.
            if (Database.uid != null)
            {
                BindGridView();
            }

        }
        /// <summary>
        /// Binds gv_ListEmp to the pending applications in the branches the current user may see.
        /// Load calls it, and Delete calls it again after removing a record.
        /// </summary>
        private void BindGridView()
        {
            
            DataTable branchper;
            // Reads the logged-in user's row to get the Branch_per list. When no row matches, the
            // method returns without touching the grid.
            if(Database.dbtype == "MS ACCESS")
            {
                branchper = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "" );
            }
            else
            {
                branchper = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
            }


            if (branchper.Rows.Count > 0)
            {

                string branchterminalper = branchper.Rows[0]["Branch_per"].ToString();

                // Branch_per is a comma-separated id list that is pasted into an IN (...) clause.
                // A trailing comma would leave an empty item, so "3,7," becomes "3,7".
                if (branchterminalper.EndsWith(","))
                {
                    branchterminalper = branchterminalper.Remove(branchterminalper.Length - 1);
                }


                DataTable dt;
                // Only rows with ApprovedBy = 1 and an employee branch in the user's list are
                // shown, newest FromDate first. Column 0 is RwId under the alias [Emp Id], and the
                // click handlers read it by position.
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("select Rwid as [Emp Id],e.EmpName as [Employee NAme],l.Fromdate as [Leave Date],Format (Fromdate,'mm/dd/yyyy') as ApplicationDate ,l.ApprovedStatus as [Status],    (select Dept_name  from  Mst_Department where Mst_Department.deptid=e.deptid)as [Department],    l.Todate as [To Date],l.Reason,c.LTypeName as [Leave Type],l.Dur1,l.Dur2,l.Dur3,l.Dur4,l.ApprovedStatus as [Stat],l.ApprovedBy   from  Mst_LeaveApplication l,mst_Employee e ,Mst_LeaveType c where l.Empid=e.empid  and c.LeaveTypeiD=l.leaveid and  l.ApprovedBy=1  And e.Branchid in (" + branchterminalper + ") order BY Fromdate     Desc ");
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database.constr, "select Rwid as [Emp Id],e.EmpName as [Employee NAme],l.Fromdate as [Leave Date],convert(char(10),l.Fromdate,103) as ApplicationDate ,l.ApprovedStatus as [Status],    (select Dept_name  from  Mst_Department where Mst_Department.deptid=e.deptid)as [Department],    l.Todate as [To Date],l.Reason,c.LTypeName as [Leave Type],l.Dur1,l.Dur2,l.Dur3,l.Dur4,l.ApprovedStatus as [Status],l.ApprovedBy   from  Mst_LeaveApplication l,mst_Employee e ,Mst_LeaveType c where l.Empid=e.empid  and c.LeaveTypeiD=l.leaveid and  l.ApprovedBy=1  And e.Branchid in (" + branchterminalper + ") order BY Fromdate     Desc ");
                }

                // When nothing matches, the message label is shown and gv_ListEmp.DataSource is
                // not reassigned, so the grid keeps the rows it was last bound to.
                if (dt.Rows.Count <= 0)
                {//reject condition

                    dt = null;
                    lblMessage.Visible = true;
                }
                else
                {//accept condition
                    lblMessage.Visible = false;
                    gv_ListEmp.DataSource = dt;
                    // The RwId column is hidden from view but still holds the key that the click
                    // handlers read from Cells[0].
                    gv_ListEmp.Columns[0].Visible = false;
                }

            }
        }

        /// <summary>
        /// The clicked application with its employee, company and leave type, as Load reads it in
        /// MS ACCESS mode.
        /// </summary>
        private static DataTable AccessLeaveApplication(int rwid)
        {
            // The RwId filter is passed as a parameter, and the connection comes from
            // Database.con1, not Database.constr.
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("SELECT Leave.RwId,emp.EmailAddress,Format (FromDate,'mm/dd/yyyy') as fromDate, Reason,Remark,Format (ToDate,'mm/dd/yyyy') as ToDate,Leave.Leaveid,Dur1,Dur2,Dur3,Dur4,ApprovedStatus,emp.empid,emp.empcode,Emp.Empname,emp.FatherName,com.CompanyName,desig.Desig_Name,emp.companyid,emp.CardNo,Dept.Dept_name ,leavetype.LTypeName,Leave.ApplicationDate FROM mst_LeaveApplication Leave,mst_Employee emp,Mst_LeaveType leavetype,mst_department Dept,Mst_Company com ,Mst_Designation desig  WHERE Leave.empid=emp.empid and emp.deptid=dept.deptid and Leave.leaveid=leavetype.leaveTypeid and com.Companyid=emp.companyid and desig.desigId=emp.desigId and rwid = @rwid", new System.Data.OleDb.OleDbConnection(Database.con1));
            cmd.Parameters.AddWithValue("@rwid", rwid);
            DataTable dt = new DataTable();
            // Fill opens the closed connection, reads the rows and closes it again, so no explicit
            // Open is needed here.
            new System.Data.OleDb.OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }
        /// <summary>
        /// Saves the approval in MS ACCESS mode, where Load shows the dates as mm/dd/yyyy; the Access
        /// table has no ApprovedDate column.
        /// </summary>
        private static void AccessSaveApproval(int rwid, string from, string to, string status, string remark)
        {
            // OleDb binds parameters by the order they are added, not by name. The AddWithValue
            // calls below must stay in the same order as the placeholders here: @f, @t, @s, @r,
            // @rwid.
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("update  Mst_LeaveApplication set  [Fromdate]=@f,[Todate]=@t, [ApprovedStatus]=@s,[Remark]=@r  where [RwId] = @rwid", new System.Data.OleDb.OleDbConnection(Database.con1));
            // Reorders an mm/dd/yyyy string into yyyy-mm-dd. Characters 6-9 give the year, 0-1 the
            // month and 3-4 the day, so "ab/cd/efgh" becomes "efgh-ab-cd". A string shorter than
            // 10 characters makes Substring throw.
            cmd.Parameters.AddWithValue("@f", from.Substring(6, 4) + "-" + from.Substring(0, 2) + "-" + from.Substring(3, 2));
            cmd.Parameters.AddWithValue("@t", to.Substring(6, 4) + "-" + to.Substring(0, 2) + "-" + to.Substring(3, 2));
            cmd.Parameters.AddWithValue("@s", status);
            cmd.Parameters.AddWithValue("@r", remark);
            cmd.Parameters.AddWithValue("@rwid", rwid);
            // The finally block closes the connection even when the update throws. The exception
            // still reaches btnSave's catch.
            cmd.Connection.Open();
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// Selects the application whose row header was clicked and shows its details. This does
        /// the same work as gv_ListEmp_Click, but takes the row from the event's RowIndex.
        /// </summary>
        private void gv_ListEmp_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Cells[0] is the hidden RwId column. A null or non-numeric value throws here, and no
            // handler catches it.
            ID = Convert.ToInt32(gv_ListEmp.Rows[e.RowIndex].Cells[0].Value.ToString());
            DataTable dt;
            if (Database.dbtype == "MS ACCESS")
            {
                dt = AccessLeaveApplication(ID);
            }
            else
            {
                dt = Database.ExecuteTextDataTable(Database.constr, "SELECT Leave.RwId,emp.EmailAddress,CONVERT(varchar(10), FromDate,103) as fromDate, Reason,Remark, CONVERT(varchar(10), ToDate,103) as ToDate,Leave.Leaveid,Dur1,Dur2,Dur3,Dur4,ApprovedStatus,emp.empid,emp.empcode,Emp.Empname,emp.FatherName,com.CompanyName,desig.Desig_Name,emp.companyid,emp.CardNo,Dept.Dept_name ,leavetype.LTypeName,Leave.ApplicationDate FROM mst_LeaveApplication Leave,mst_Employee emp,Mst_LeaveType leavetype,mst_department Dept,Mst_Company com ,Mst_Designation desig  WHERE Leave.empid=emp.empid and emp.deptid=dept.deptid and Leave.leaveid=leavetype.leaveTypeid and com.Companyid=emp.companyid and desig.desigId=emp.desigId and rwid =" + ID + "");
            }
            // Rows[0] is read without a row-count check, so this relies on the query finding the
            // RwId that came from the grid.
            if (ID > 0)
            {
                empid = Convert.ToInt32(dt.Rows[0]["Empid"].ToString());
                txtCardNo.Text = dt.Rows[0]["CardNo"].ToString();
                if (dt.Rows[0]["dur1"].ToString().Length > 2)
                {
                    rb_Quarter.Checked = true;
                }
               
                if (dt.Rows[0]["dur2"].ToString().Length > 2)
                {
                    rb_HalfDay.Checked = true;
                }
               
                if (dt.Rows[0]["dur3"].ToString().Length > 2)
                {
                    rb_ThreeFourth.Checked = true;
                }
               
                if (dt.Rows[0]["dur4"].ToString().Length > 2)
                {
                    rb_FullDay.Checked = true;
                }
                txtEmpCode.Text = dt.Rows[0]["empcode"].ToString();
                txtEmpName.Text = dt.Rows[0]["empname"].ToString();
                cb_LeaveName.SelectedValue = dt.Rows[0]["LeaveId"].ToString();
                txtEmpName.Text = dt.Rows[0]["empname"].ToString();
                txtFatherName.Text = dt.Rows[0]["Fathername"].ToString();
                txtEmailaddress.Text = dt.Rows[0]["EmailAddress"].ToString();
                txtDesignation.Text = dt.Rows[0]["Desig_Name"].ToString();
                // This handler and gv_ListEmp_Click fill txtCompany and txtDepart, while Load
                // fills txtcompnay and txtdepartment. These are separate controls.
                txtCompany.Text = dt.Rows[0]["companyname"].ToString();
                txtDepart.Text = dt.Rows[0]["Dept_Name"].ToString();
                txtDateFrom.Text = dt.Rows[0]["FromDate"].ToString();
                txtToFrom.Text = dt.Rows[0]["ToDate"].ToString();
                txtReason.Text = dt.Rows[0]["Reason"].ToString();
                txtRemarks.Text = dt.Rows[0]["Remark"].ToString();
                emailaddress = dt.Rows[0]["EmailAddress"].ToString();
                cb_Status.Text = dt.Rows[0]["ApprovedStatus"].ToString();
                cname = dt.Rows[0]["Companyname"].ToString();
            }
        }
        /// <summary>
        /// Deletes the selected application through BusinessObject.Delete_Mst_LeaveApplication.
        /// Nothing happens when ID is 0, but ID is reset and the grid rebound in every case.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int id = Convert.ToInt32(ID);
                if (ID > 0)
                {
                    int returnvalue = BusinessObject.Delete_Mst_LeaveApplication(id);
                    // Return code 0 means the record was deleted and 1 means it is still in use.
                    // Any other value shows no message.
                    if (returnvalue == 0)
                    {
                        MessageBox.Show("This Record Deleted Successfully");
                    }
                    else if (returnvalue == 1)
                    {
                        MessageBox.Show("Some record are used can not be deleted.");
                    }


                }

            }
            catch (Exception)
            {
                MessageBox.Show("Please Check Your Inputs");
            }
            // Clearing ID after any delete attempt means Save reports "Please Select a Employee!"
            // until a row is clicked again.
            ID = 0;
            BindGridView();
        }

        private void pictureBox_Cancel_Click(object sender, EventArgs e)
        {
            // Closes the form without resetting Database.index, unlike btnClose.
            Close();
        }
        private void pictureBox_Cancel_MouseEnter(object sender, EventArgs e)
        {


        }
        private void pictureBox_Cancel_MouseLeave(object sender, EventArgs e)
        {
          
        }
        /// <summary>
        /// Writes the shown dates, the chosen status and the remark back to the selected
        /// application. Only Fromdate, Todate, ApprovedStatus and Remark are updated, plus
        /// ApprovedDate on the SQL Server path. The leave type and duration controls are not saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string val = "";
            int users = 0;
            int id = Convert.ToInt32(ID.ToString());
            // The status comes from the item position, not its text. "1" gives Approved; "0", "2"
            // or "-1" (nothing selected) give UnApproved.
            string des = cb_Status.SelectedIndex.ToString();
          
            if (des == "1")
            {
                val = "Approved";
            }
            else
            {
                val = "UnApproved";
            }
            // ID is set only by a grid click, and Delete resets it, so this blocks saving when no
            // application is selected.
            if (id > 0)
            {
                try
                {
                    // Turns dd/mm/yyyy into yyyy/mm/dd, so "ab/cd/efgh" becomes "efgh/cd/ab". This
                    // runs in both modes, so a date shorter than 10 characters throws here and
                    // goes to the catch before any database call.
                    string f = txtDateFrom.Text.ToString().Substring(6, 4) + "/" + txtDateFrom.Text.ToString().Substring(3, 2) + "/" + txtDateFrom.Text.ToString().Substring(0, 2);
                    string t = txtToFrom.Text.Substring(6, 4) + "/" + txtToFrom.Text.Substring(3, 2) + "/" + txtToFrom.Text.Substring(0, 2);

                    if (Database.dbtype == "MS ACCESS")
                    {
                        // The Access path gets the raw texts, which Load and the click handlers
                        // formatted as mm/dd/yyyy. AccessSaveApproval reorders them itself.
                        AccessSaveApproval(id, txtDateFrom.Text, txtToFrom.Text, val, txtRemarks.Text);
                    }
                    else
                    {
                        // The SQL Server path uses the reordered f and t. Single quotes in the
                        // dates and remark are doubled so they stay inside the SQL string
                        // literals. ApprovedDate is stamped with the server's GetDate().
                        Database.ExecuteText(Database.constr,"update  Mst_LeaveApplication set  [Fromdate]='" + f.Replace("'", "''") + "',[Todate]='" + t.Replace("'", "''") + "', [ApprovedStatus]='" + val + "', [ApprovedDate]=GetDate(),[Remark]='" + txtRemarks.Text.Replace("'", "''") + "'  where [RwId] =" + id + "");
                    }
       
                    if (val == "Approved")
                    {
                    }

                    // Reached only when the update did not throw. The grid is not rebound, so the
                    // list keeps its old Status values until it is reloaded.
                    MessageBox.Show("Message:Approval Updated Succesfully");

                }
                catch (Exception)
                {
                    // Any failure, from a short date string or from the database call, ends here,
                    // and nothing else reports the cause.
                    MessageBox.Show("Message: Please check your input");
                }
            }
            else
            {
                MessageBox.Show("Message:Please Select a Employee!");
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Makes the detail fields and the Save and Delete buttons usable. Their enabled state
            // before this call is set outside this file.
            btnSave.Enabled = true;
            EnableData();
            btnDelete.Enabled = true;
        }
        /// <summary>
        /// Enables every detail control, the department search box and the duration radio buttons.
        /// DisableData turns off the same set, so the two lists should be changed together.
        /// </summary>
        private void EnableData()
        {
            txtCardNo.Enabled = true;  txtCompany.Enabled = true;  txtcompnay.Enabled = true;  txtDateFrom.Enabled = true;
            txtDepart.Enabled = true;  txtdepartment.Enabled = true;  txtDesignation.Enabled = true;  txtEmailaddress.Enabled = true;
            txtEmpCode.Enabled = true;  txtEmpName.Enabled = true;  txtFatherName.Enabled = true;  txtReason.Enabled = true;
            txtRemarks.Enabled = true;  txtSearchByDepartment.Enabled = true;  txtToFrom.Enabled = true;  cb_LeaveName.Enabled = true;
            cb_Status.Enabled = true; rb_FullDay.Enabled = true; rb_HalfDay.Enabled = true; rb_Quarter.Enabled = true; rb_ThreeFourth.Enabled = true;
            
        }
        private void DisableData()
        {
            // Mirrors EnableData, turning off the same set of controls.
            txtCardNo.Enabled = false; txtCompany.Enabled = false; txtcompnay.Enabled = false; txtDateFrom.Enabled = false;
            txtDepart.Enabled = false; txtdepartment.Enabled = false; txtDesignation.Enabled = false; txtEmailaddress.Enabled = false;
            txtEmpCode.Enabled = false; txtEmpName.Enabled = false; txtFatherName.Enabled = false; txtReason.Enabled = false;
            txtRemarks.Enabled = false; txtSearchByDepartment.Enabled = false; txtToFrom.Enabled = false; cb_LeaveName.Enabled = false;
            cb_Status.Enabled = false; rb_FullDay.Enabled = false; rb_HalfDay.Enabled = false; rb_Quarter.Enabled = false; rb_ThreeFourth.Enabled = false;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close does not end this method, so the next line still runs after the form is
            // closed.
            Close();
            // Resets the shared Database.index as the form closes. This happens only through this
            // button, not through pictureBox_Cancel_Click.
            Database.index = 0;
        }
        #endregion


        /// <summary>
        /// Re-filters the grid by an employee-name prefix each time the search text changes. It
        /// repeats the user and branch lookup that BindGridView does on every keystroke.
        /// </summary>
        private void txtSearchByname_TextChanged(object sender, EventArgs e)
        {
            DataTable branchper;
            if (Database.dbtype == "MS ACCESS")
            {
                branchper = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
             }
            else
            {
                branchper = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
            }


            if (branchper.Rows.Count > 0)
            {

                string branchterminalper = branchper.Rows[0]["Branch_per"].ToString();

                // Same trailing-comma trim as in BindGridView, so the list fits the IN clause.
                if (branchterminalper.EndsWith(","))
                {
                    branchterminalper = branchterminalper.Remove(branchterminalper.Length - 1);
                }
                string Branchid = "";
                string queries;
                // Doubling single quotes keeps a name such as O'Neil inside the LIKE literal. The
                // trailing % makes this a starts-with match.
                string searchName = txtSearchByEmpCode.Text.Replace("'", "''");

                DataTable dt;
                // A null Database.Branch_Per is replaced by "0" in the shared field. An empty one
                // becomes "0" only in the local Branchid.
                if (Database.Branch_Per != null)
                {
                    Branchid = Database.Branch_Per.ToString();
                    int length = Branchid.Length;
                    if (Branchid.Length == 0)
                    {
                        Branchid = "0";//to bypass the match 
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                }
                // The SQL Server form is built first. In MS ACCESS mode it is replaced by the
                // Access form, which uses Format instead of CONVERT and names the second status
                // column [Stat].
                queries = "select Rwid as [Emp Id],e.EmpName as [Employee NAme],l.Fromdate as [Leave Date],convert(char(10),l.Fromdate,103) as ApplicationDate ,l.ApprovedStatus as [Status],    (select Dept_name  from  Mst_Department where Mst_Department.deptid=e.deptid)as [Department],    l.Todate as [To Date],l.Reason,c.LTypeName as [Leave Type],l.Dur1,l.Dur2,l.Dur3,l.Dur4,l.ApprovedStatus as [Status],l.ApprovedBy   from  Mst_LeaveApplication l,mst_Employee e ,Mst_LeaveType c where l.Empid=e.empid  and c.LeaveTypeiD=l.leaveid and  l.ApprovedBy=1  And e.Branchid in ("+branchterminalper+")  And e.Branchid in (" + branchterminalper + ") and empname like '" + searchName + "%' order BY Fromdate     Desc ";
                if (Database.dbtype == "MS ACCESS")
                {
                    queries = "select Rwid as [Emp Id],e.EmpName as [Employee NAme],l.Fromdate as [Leave Date],Format (Fromdate,'mm/dd/yyyy') as ApplicationDate ,l.ApprovedStatus as [Status],    (select Dept_name  from  Mst_Department where Mst_Department.deptid=e.deptid)as [Department],    l.Todate as [To Date],l.Reason,c.LTypeName as [Leave Type],l.Dur1,l.Dur2,l.Dur3,l.Dur4,l.ApprovedStatus as [Stat],l.ApprovedBy   from  Mst_LeaveApplication l,mst_Employee e ,Mst_LeaveType c where l.Empid=e.empid  and c.LeaveTypeiD=l.leaveid and  l.ApprovedBy=1  And e.Branchid in (" + branchterminalper + ")  And e.Branchid in (" + branchterminalper + ") and empname like '" + searchName + "%' order BY Fromdate     Desc ";
                    dt = AccessDataBase.GetDataTable(queries);
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database.constr, queries);
                }

            
                // When no employee name matches, the grid keeps its previous rows, and unlike
                // BindGridView no message label is shown.
                if (dt.Rows.Count <= 0)
                {
                }
                else
                {
                    // Binding a new table here does not repeat the Columns[0].Visible = false step
                    // from BindGridView.
                    gv_ListEmp.DataSource = dt;
                }
            }
        }

        private void txtSearchByEmpCode_MouseEnter(object sender, EventArgs e)
        {
            // Clears the placeholder only when the box still holds exactly the text set in Load,
            // so a real search term is kept.
            if (txtSearchByEmpCode.Text == "Enter Employee Name")
            {
                txtSearchByEmpCode.Text = "";
            }
        }

        private void txtSearchByEmpCode_MouseLeave(object sender, EventArgs e)
        {
            // Restores the placeholder, in gray, when the box is left empty. The gray is not
            // changed back when the placeholder is cleared on MouseEnter.
            if (txtSearchByEmpCode.Text == "")
            {
                txtSearchByEmpCode.Text = "Enter Employee Name";
                txtSearchByEmpCode.ForeColor = Color.Gray;
            }
        }

        private void panel4_rb_Duration_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Selects the application in the current cell's row and shows its details, like the
        /// row-header handler.
        /// </summary>
        private void gv_ListEmp_Click(object sender, EventArgs e)
        {
            // CurrentCell is used instead of event arguments, so this depends on the grid having a
            // current cell when clicked.
            int rowIndex = gv_ListEmp.CurrentCell.RowIndex;
            // int.Parse throws on a null or non-numeric hidden RwId cell, and nothing here catches
            // it.
            ID = int.Parse(gv_ListEmp.Rows[rowIndex].Cells[0].Value.ToString());
            
            // An RwId of 0 leaves the previous details and ID-dependent state as they were.
            if (ID == 0)
            {

            }
            else
            {
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessLeaveApplication(ID);
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database.constr, "SELECT Leave.RwId,emp.EmailAddress,CONVERT(varchar(10), FromDate,103) as fromDate, Reason,Remark, CONVERT(varchar(10), ToDate,103) as ToDate,Leave.Leaveid,Dur1,Dur2,Dur3,Dur4,ApprovedStatus,emp.empid,emp.empcode,Emp.Empname,emp.FatherName,com.CompanyName,desig.Desig_Name,emp.companyid,emp.CardNo,Dept.Dept_name ,leavetype.LTypeName,Leave.ApplicationDate FROM mst_LeaveApplication Leave,mst_Employee emp,Mst_LeaveType leavetype,mst_department Dept,Mst_Company com ,Mst_Designation desig  WHERE Leave.empid=emp.empid and emp.deptid=dept.deptid and Leave.leaveid=leavetype.leaveTypeid and com.Companyid=emp.companyid and desig.desigId=emp.desigId and rwid =" + ID + "");
                }
                // ID is already known to be non-zero here. Rows[0] is read on the assumption that
                // the lookup returned the clicked application.
                if (ID > 0)
                {
                    empid = Convert.ToInt32(dt.Rows[0]["Empid"].ToString());
                    txtCardNo.Text = dt.Rows[0]["CardNo"].ToString();
                    if (dt.Rows[0]["dur1"].ToString().Length > 2)
                    {
                        rb_Quarter.Checked = true;
                    }

                    if (dt.Rows[0]["dur2"].ToString().Length > 2)
                    {
                        rb_HalfDay.Checked = true;
                    }

                    if (dt.Rows[0]["dur3"].ToString().Length > 2)
                    {
                        rb_ThreeFourth.Checked = true;
                    }

                    if (dt.Rows[0]["dur4"].ToString().Length > 2)
                    {
                        rb_FullDay.Checked = true;
                    }
                    txtEmpCode.Text = dt.Rows[0]["empcode"].ToString();
                    txtEmpName.Text = dt.Rows[0]["empname"].ToString();
                    cb_LeaveName.SelectedValue = dt.Rows[0]["LeaveId"].ToString();
                    txtEmpName.Text = dt.Rows[0]["empname"].ToString();
                    txtFatherName.Text = dt.Rows[0]["Fathername"].ToString();
                    txtEmailaddress.Text = dt.Rows[0]["EmailAddress"].ToString();
                    txtDesignation.Text = dt.Rows[0]["Desig_Name"].ToString();
                    txtCompany.Text = dt.Rows[0]["companyname"].ToString();
                    txtDepart.Text = dt.Rows[0]["Dept_Name"].ToString();
                    txtDateFrom.Text = dt.Rows[0]["FromDate"].ToString();
                    txtToFrom.Text = dt.Rows[0]["ToDate"].ToString();
                    txtReason.Text = dt.Rows[0]["Reason"].ToString();
                    txtRemarks.Text = dt.Rows[0]["Remark"].ToString();
                    emailaddress = dt.Rows[0]["EmailAddress"].ToString();
                    cb_Status.Text = dt.Rows[0]["ApprovedStatus"].ToString();
                    cname = dt.Rows[0]["Companyname"].ToString();
                }
            }
        }
    }
}
