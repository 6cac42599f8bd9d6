namespace Zaltezo._7
{
    partial class LeaveApproval
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1_Border = new System.Windows.Forms.Panel();
            this.lblListofEmp = new System.Windows.Forms.Label();
            this.panel1_search = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtSearchByEmpCode = new System.Windows.Forms.TextBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.txtSearchByEmpCodeeee = new System.Windows.Forms.TextBox();
            this.txtSearchByDepartment = new System.Windows.Forms.TextBox();
            this.panel1_Grid = new System.Windows.Forms.Panel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.gv_ListEmp = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cb_Status = new System.Windows.Forms.ComboBox();
            this.panel7_title3 = new System.Windows.Forms.Panel();
            this.lblEmpDetails = new System.Windows.Forms.Label();
            this.txtdepartment = new System.Windows.Forms.TextBox();
            this.txtcompnay = new System.Windows.Forms.TextBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblDesig = new System.Windows.Forms.Label();
            this.lblDept = new System.Windows.Forms.Label();
            this.lblFather = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.lblCardNo = new System.Windows.Forms.Label();
            this.lblEmpName = new System.Windows.Forms.Label();
            this.lblEmpCode = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.txtEmailaddress = new System.Windows.Forms.TextBox();
            this.txtDesignation = new System.Windows.Forms.TextBox();
            this.txtToFrom = new System.Windows.Forms.TextBox();
            this.txtDepart = new System.Windows.Forms.TextBox();
            this.txtCardNo = new System.Windows.Forms.TextBox();
            this.txtFatherName = new System.Windows.Forms.TextBox();
            this.txtEmpName = new System.Windows.Forms.TextBox();
            this.txtDateFrom = new System.Windows.Forms.TextBox();
            this.txtEmpCode = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel11_Title = new System.Windows.Forms.Panel();
            this.lblLeaveDetails = new System.Windows.Forms.Label();
            this.cb_LeaveName = new System.Windows.Forms.ComboBox();
            this.lblLeaveName = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.lblReason = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtReason = new System.Windows.Forms.TextBox();
            this.panel4_rb_Duration = new System.Windows.Forms.Panel();
            this.panel5_Titte2 = new System.Windows.Forms.Panel();
            this.rb_FullDay = new System.Windows.Forms.RadioButton();
            this.lblLeaveDur = new System.Windows.Forms.Label();
            this.rb_ThreeFourth = new System.Windows.Forms.RadioButton();
            this.rb_Quarter = new System.Windows.Forms.RadioButton();
            this.rb_HalfDay = new System.Windows.Forms.RadioButton();
            this.panel6_Button = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel4_main = new System.Windows.Forms.Panel();
            this.panel1_Border.SuspendLayout();
            this.panel1_search.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel1_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ListEmp)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel7_title3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel11_Title.SuspendLayout();
            this.panel5_Titte2.SuspendLayout();
            this.panel6_Button.SuspendLayout();
            this.panel4_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1_Border
            // 
            this.panel1_Border.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1_Border.Controls.Add(this.lblListofEmp);
            this.panel1_Border.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1_Border.Location = new System.Drawing.Point(0, 0);
            this.panel1_Border.Margin = new System.Windows.Forms.Padding(4);
            this.panel1_Border.Name = "panel1_Border";
            this.panel1_Border.Size = new System.Drawing.Size(1199, 31);
            this.panel1_Border.TabIndex = 7;
            this.panel1_Border.TabStop = true;
            // 
            // lblListofEmp
            // 
            this.lblListofEmp.AutoSize = true;
            this.lblListofEmp.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblListofEmp.ForeColor = System.Drawing.Color.White;
            this.lblListofEmp.Location = new System.Drawing.Point(5, 5);
            this.lblListofEmp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblListofEmp.Name = "lblListofEmp";
            this.lblListofEmp.Size = new System.Drawing.Size(268, 20);
            this.lblListofEmp.TabIndex = 7;
            this.lblListofEmp.Text = "List Of Employee For Leave";
            // 
            // panel1_search
            // 
            this.panel1_search.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1_search.Controls.Add(this.splitContainer1);
            this.panel1_search.Location = new System.Drawing.Point(-1, 31);
            this.panel1_search.Margin = new System.Windows.Forms.Padding(4);
            this.panel1_search.Name = "panel1_search";
            this.panel1_search.Size = new System.Drawing.Size(1201, 22);
            this.panel1_search.TabIndex = 10;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Aqua;
            this.splitContainer1.Panel1.Controls.Add(this.txtSearchByEmpCode);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1199, 20);
            this.splitContainer1.SplitterDistance = 297;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            // 
            // txtSearchByEmpCode
            // 
            this.txtSearchByEmpCode.BackColor = System.Drawing.Color.White;
            this.txtSearchByEmpCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSearchByEmpCode.Location = new System.Drawing.Point(0, 0);
            this.txtSearchByEmpCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtSearchByEmpCode.Name = "txtSearchByEmpCode";
            this.txtSearchByEmpCode.Size = new System.Drawing.Size(297, 22);
            this.txtSearchByEmpCode.TabIndex = 0;
            this.txtSearchByEmpCode.TextChanged += new System.EventHandler(this.txtSearchByname_TextChanged);
            this.txtSearchByEmpCode.MouseEnter += new System.EventHandler(this.txtSearchByEmpCode_MouseEnter);
            this.txtSearchByEmpCode.MouseLeave += new System.EventHandler(this.txtSearchByEmpCode_MouseLeave);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.Aqua;
            this.splitContainer2.Panel1.Controls.Add(this.txtSearch);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(897, 20);
            this.splitContainer2.SplitterDistance = 323;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.White;
            this.txtSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSearch.Location = new System.Drawing.Point(0, 0);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(4);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(323, 22);
            this.txtSearch.TabIndex = 1;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.BackColor = System.Drawing.Color.Aqua;
            this.splitContainer3.Panel1.Controls.Add(this.txtSearchByEmpCodeeee);
            this.splitContainer3.Panel2.BackColor = System.Drawing.Color.Aqua;
            this.splitContainer3.Panel2.Controls.Add(this.txtSearchByDepartment);
            this.splitContainer3.Size = new System.Drawing.Size(569, 20);
            this.splitContainer3.SplitterDistance = 317;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // txtSearchByEmpCodeeee
            // 
            this.txtSearchByEmpCodeeee.BackColor = System.Drawing.Color.White;
            this.txtSearchByEmpCodeeee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSearchByEmpCodeeee.Location = new System.Drawing.Point(0, 0);
            this.txtSearchByEmpCodeeee.Margin = new System.Windows.Forms.Padding(4);
            this.txtSearchByEmpCodeeee.Name = "txtSearchByEmpCodeeee";
            this.txtSearchByEmpCodeeee.Size = new System.Drawing.Size(317, 22);
            this.txtSearchByEmpCodeeee.TabIndex = 1;
            // 
            // txtSearchByDepartment
            // 
            this.txtSearchByDepartment.BackColor = System.Drawing.Color.White;
            this.txtSearchByDepartment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSearchByDepartment.Location = new System.Drawing.Point(0, 0);
            this.txtSearchByDepartment.Margin = new System.Windows.Forms.Padding(4);
            this.txtSearchByDepartment.Name = "txtSearchByDepartment";
            this.txtSearchByDepartment.Size = new System.Drawing.Size(247, 22);
            this.txtSearchByDepartment.TabIndex = 1;
            // 
            // panel1_Grid
            // 
            this.panel1_Grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1_Grid.Controls.Add(this.lblMessage);
            this.panel1_Grid.Controls.Add(this.gv_ListEmp);
            this.panel1_Grid.Location = new System.Drawing.Point(0, 58);
            this.panel1_Grid.Margin = new System.Windows.Forms.Padding(4);
            this.panel1_Grid.Name = "panel1_Grid";
            this.panel1_Grid.Size = new System.Drawing.Size(1198, 120);
            this.panel1_Grid.TabIndex = 9;
            this.panel1_Grid.TabStop = true;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.BackColor = System.Drawing.Color.White;
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(0, 0);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(161, 18);
            this.lblMessage.TabIndex = 5;
            this.lblMessage.Text = "There is No Record ";
            // 
            // gv_ListEmp
            // 
            this.gv_ListEmp.AllowUserToAddRows = false;
            this.gv_ListEmp.AllowUserToResizeColumns = false;
            this.gv_ListEmp.AllowUserToResizeRows = false;
            this.gv_ListEmp.BackgroundColor = System.Drawing.Color.White;
            this.gv_ListEmp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gv_ListEmp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_ListEmp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_ListEmp.Location = new System.Drawing.Point(0, 0);
            this.gv_ListEmp.Margin = new System.Windows.Forms.Padding(4);
            this.gv_ListEmp.Name = "gv_ListEmp";
            this.gv_ListEmp.ReadOnly = true;
            this.gv_ListEmp.Size = new System.Drawing.Size(1196, 118);
            this.gv_ListEmp.TabIndex = 55;
            this.gv_ListEmp.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gv_ListEmp_RowHeaderMouseClick);
            this.gv_ListEmp.Click += new System.EventHandler(this.gv_ListEmp_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.cb_Status);
            this.panel2.Controls.Add(this.panel7_title3);
            this.panel2.Controls.Add(this.txtdepartment);
            this.panel2.Controls.Add(this.txtcompnay);
            this.panel2.Controls.Add(this.lblCompany);
            this.panel2.Controls.Add(this.lblEmail);
            this.panel2.Controls.Add(this.lblDesig);
            this.panel2.Controls.Add(this.lblDept);
            this.panel2.Controls.Add(this.lblFather);
            this.panel2.Controls.Add(this.lblStatus);
            this.panel2.Controls.Add(this.lblToDate);
            this.panel2.Controls.Add(this.lblFromDate);
            this.panel2.Controls.Add(this.lblCardNo);
            this.panel2.Controls.Add(this.lblEmpName);
            this.panel2.Controls.Add(this.lblEmpCode);
            this.panel2.Controls.Add(this.txtCompany);
            this.panel2.Controls.Add(this.txtEmailaddress);
            this.panel2.Controls.Add(this.txtDesignation);
            this.panel2.Controls.Add(this.txtToFrom);
            this.panel2.Controls.Add(this.txtDepart);
            this.panel2.Controls.Add(this.txtCardNo);
            this.panel2.Controls.Add(this.txtFatherName);
            this.panel2.Controls.Add(this.txtEmpName);
            this.panel2.Controls.Add(this.txtDateFrom);
            this.panel2.Controls.Add(this.txtEmpCode);
            this.panel2.Location = new System.Drawing.Point(-1, 182);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1200, 159);
            this.panel2.TabIndex = 0;
            // 
            // cb_Status
            // 
            this.cb_Status.FormattingEnabled = true;
            this.cb_Status.ItemHeight = 16;
            this.cb_Status.Location = new System.Drawing.Point(917, 22);
            this.cb_Status.Margin = new System.Windows.Forms.Padding(4);
            this.cb_Status.Name = "cb_Status";
            this.cb_Status.Size = new System.Drawing.Size(253, 24);
            this.cb_Status.TabIndex = 18;
            // 
            // panel7_title3
            // 
            this.panel7_title3.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel7_title3.Controls.Add(this.lblEmpDetails);
            this.panel7_title3.Location = new System.Drawing.Point(0, -1);
            this.panel7_title3.Margin = new System.Windows.Forms.Padding(4);
            this.panel7_title3.Name = "panel7_title3";
            this.panel7_title3.Size = new System.Drawing.Size(100, 17);
            this.panel7_title3.TabIndex = 17;
            // 
            // lblEmpDetails
            // 
            this.lblEmpDetails.AutoSize = true;
            this.lblEmpDetails.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEmpDetails.ForeColor = System.Drawing.Color.White;
            this.lblEmpDetails.Location = new System.Drawing.Point(0, 0);
            this.lblEmpDetails.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmpDetails.Name = "lblEmpDetails";
            this.lblEmpDetails.Size = new System.Drawing.Size(83, 17);
            this.lblEmpDetails.TabIndex = 0;
            this.lblEmpDetails.Text = "Emp Details";
            // 
            // txtdepartment
            // 
            this.txtdepartment.Location = new System.Drawing.Point(61, 58);
            this.txtdepartment.Margin = new System.Windows.Forms.Padding(4);
            this.txtdepartment.Name = "txtdepartment";
            this.txtdepartment.Size = new System.Drawing.Size(32, 22);
            this.txtdepartment.TabIndex = 16;
            this.txtdepartment.Visible = false;
            // 
            // txtcompnay
            // 
            this.txtcompnay.Location = new System.Drawing.Point(4, 58);
            this.txtcompnay.Margin = new System.Windows.Forms.Padding(4);
            this.txtcompnay.Name = "txtcompnay";
            this.txtcompnay.Size = new System.Drawing.Size(32, 22);
            this.txtcompnay.TabIndex = 15;
            this.txtcompnay.Visible = false;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblCompany.Location = new System.Drawing.Point(917, 55);
            this.lblCompany.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(74, 17);
            this.lblCompany.TabIndex = 1;
            this.lblCompany.Text = "Company";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblEmail.Location = new System.Drawing.Point(645, 105);
            this.lblEmail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(44, 17);
            this.lblEmail.TabIndex = 1;
            this.lblEmail.Text = "Email";
            // 
            // lblDesig
            // 
            this.lblDesig.AutoSize = true;
            this.lblDesig.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblDesig.Location = new System.Drawing.Point(645, 55);
            this.lblDesig.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDesig.Name = "lblDesig";
            this.lblDesig.Size = new System.Drawing.Size(91, 17);
            this.lblDesig.TabIndex = 1;
            this.lblDesig.Text = "Designation";
            // 
            // lblDept
            // 
            this.lblDept.AutoSize = true;
            this.lblDept.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblDept.Location = new System.Drawing.Point(376, 102);
            this.lblDept.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDept.Name = "lblDept";
            this.lblDept.Size = new System.Drawing.Size(92, 17);
            this.lblDept.TabIndex = 1;
            this.lblDept.Text = "Department";
            // 
            // lblFather
            // 
            this.lblFather.AutoSize = true;
            this.lblFather.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblFather.Location = new System.Drawing.Point(376, 53);
            this.lblFather.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFather.Name = "lblFather";
            this.lblFather.Size = new System.Drawing.Size(164, 17);
            this.lblFather.TabIndex = 1;
            this.lblFather.Text = "Father/Husband Name";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblStatus.Location = new System.Drawing.Point(917, 5);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(55, 17);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "Status";
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblToDate.Location = new System.Drawing.Point(645, 5);
            this.lblToDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(74, 17);
            this.lblToDate.TabIndex = 1;
            this.lblToDate.Text = "To From*";
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblFromDate.Location = new System.Drawing.Point(376, 5);
            this.lblFromDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(91, 17);
            this.lblFromDate.TabIndex = 1;
            this.lblFromDate.Text = "Date From*";
            // 
            // lblCardNo
            // 
            this.lblCardNo.AutoSize = true;
            this.lblCardNo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblCardNo.Location = new System.Drawing.Point(108, 105);
            this.lblCardNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCardNo.Name = "lblCardNo";
            this.lblCardNo.Size = new System.Drawing.Size(65, 17);
            this.lblCardNo.TabIndex = 1;
            this.lblCardNo.Text = "Card No";
            // 
            // lblEmpName
            // 
            this.lblEmpName.AutoSize = true;
            this.lblEmpName.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblEmpName.Location = new System.Drawing.Point(108, 53);
            this.lblEmpName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmpName.Name = "lblEmpName";
            this.lblEmpName.Size = new System.Drawing.Size(119, 17);
            this.lblEmpName.TabIndex = 1;
            this.lblEmpName.Text = "Employee Name";
            // 
            // lblEmpCode
            // 
            this.lblEmpCode.AutoSize = true;
            this.lblEmpCode.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblEmpCode.Location = new System.Drawing.Point(108, 5);
            this.lblEmpCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmpCode.Name = "lblEmpCode";
            this.lblEmpCode.Size = new System.Drawing.Size(130, 17);
            this.lblEmpCode.TabIndex = 1;
            this.lblEmpCode.Text = "Employee Code *";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(917, 73);
            this.txtCompany.Margin = new System.Windows.Forms.Padding(4);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(253, 22);
            this.txtCompany.TabIndex = 7;
            // 
            // txtEmailaddress
            // 
            this.txtEmailaddress.Location = new System.Drawing.Point(645, 122);
            this.txtEmailaddress.Margin = new System.Windows.Forms.Padding(4);
            this.txtEmailaddress.Name = "txtEmailaddress";
            this.txtEmailaddress.Size = new System.Drawing.Size(253, 22);
            this.txtEmailaddress.TabIndex = 10;
            // 
            // txtDesignation
            // 
            this.txtDesignation.Location = new System.Drawing.Point(645, 73);
            this.txtDesignation.Margin = new System.Windows.Forms.Padding(4);
            this.txtDesignation.Name = "txtDesignation";
            this.txtDesignation.Size = new System.Drawing.Size(253, 22);
            this.txtDesignation.TabIndex = 6;
            // 
            // txtToFrom
            // 
            this.txtToFrom.Location = new System.Drawing.Point(645, 23);
            this.txtToFrom.Margin = new System.Windows.Forms.Padding(4);
            this.txtToFrom.Name = "txtToFrom";
            this.txtToFrom.Size = new System.Drawing.Size(253, 22);
            this.txtToFrom.TabIndex = 2;
            // 
            // txtDepart
            // 
            this.txtDepart.Location = new System.Drawing.Point(376, 122);
            this.txtDepart.Margin = new System.Windows.Forms.Padding(4);
            this.txtDepart.Name = "txtDepart";
            this.txtDepart.Size = new System.Drawing.Size(253, 22);
            this.txtDepart.TabIndex = 9;
            // 
            // txtCardNo
            // 
            this.txtCardNo.Location = new System.Drawing.Point(108, 122);
            this.txtCardNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Size = new System.Drawing.Size(253, 22);
            this.txtCardNo.TabIndex = 8;
            // 
            // txtFatherName
            // 
            this.txtFatherName.Location = new System.Drawing.Point(376, 73);
            this.txtFatherName.Margin = new System.Windows.Forms.Padding(4);
            this.txtFatherName.Name = "txtFatherName";
            this.txtFatherName.Size = new System.Drawing.Size(253, 22);
            this.txtFatherName.TabIndex = 5;
            // 
            // txtEmpName
            // 
            this.txtEmpName.Location = new System.Drawing.Point(108, 73);
            this.txtEmpName.Margin = new System.Windows.Forms.Padding(4);
            this.txtEmpName.Name = "txtEmpName";
            this.txtEmpName.Size = new System.Drawing.Size(253, 22);
            this.txtEmpName.TabIndex = 4;
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.Location = new System.Drawing.Point(376, 23);
            this.txtDateFrom.Margin = new System.Windows.Forms.Padding(4);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(253, 22);
            this.txtDateFrom.TabIndex = 1;
            // 
            // txtEmpCode
            // 
            this.txtEmpCode.Location = new System.Drawing.Point(108, 23);
            this.txtEmpCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtEmpCode.Name = "txtEmpCode";
            this.txtEmpCode.Size = new System.Drawing.Size(253, 22);
            this.txtEmpCode.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(61, 4);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(37, 12);
            this.panel1.TabIndex = 11;
            this.panel1.Visible = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panel11_Title);
            this.panel3.Controls.Add(this.cb_LeaveName);
            this.panel3.Controls.Add(this.lblLeaveName);
            this.panel3.Controls.Add(this.lblRemark);
            this.panel3.Controls.Add(this.lblReason);
            this.panel3.Controls.Add(this.txtRemarks);
            this.panel3.Controls.Add(this.txtReason);
            this.panel3.Location = new System.Drawing.Point(0, 343);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1199, 58);
            this.panel3.TabIndex = 1;
            // 
            // panel11_Title
            // 
            this.panel11_Title.BackColor = System.Drawing.Color.SlateBlue;
            this.panel11_Title.Controls.Add(this.lblLeaveDetails);
            this.panel11_Title.Location = new System.Drawing.Point(0, 1);
            this.panel11_Title.Margin = new System.Windows.Forms.Padding(4);
            this.panel11_Title.Name = "panel11_Title";
            this.panel11_Title.Size = new System.Drawing.Size(97, 17);
            this.panel11_Title.TabIndex = 13;
            // 
            // lblLeaveDetails
            // 
            this.lblLeaveDetails.AutoSize = true;
            this.lblLeaveDetails.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLeaveDetails.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLeaveDetails.ForeColor = System.Drawing.Color.White;
            this.lblLeaveDetails.Location = new System.Drawing.Point(0, 0);
            this.lblLeaveDetails.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLeaveDetails.Name = "lblLeaveDetails";
            this.lblLeaveDetails.Size = new System.Drawing.Size(94, 17);
            this.lblLeaveDetails.TabIndex = 0;
            this.lblLeaveDetails.Text = "Leave Details";
            // 
            // cb_LeaveName
            // 
            this.cb_LeaveName.FormattingEnabled = true;
            this.cb_LeaveName.Location = new System.Drawing.Point(108, 22);
            this.cb_LeaveName.Margin = new System.Windows.Forms.Padding(4);
            this.cb_LeaveName.Name = "cb_LeaveName";
            this.cb_LeaveName.Size = new System.Drawing.Size(253, 24);
            this.cb_LeaveName.TabIndex = 0;
            // 
            // lblLeaveName
            // 
            this.lblLeaveName.AutoSize = true;
            this.lblLeaveName.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblLeaveName.Location = new System.Drawing.Point(108, 5);
            this.lblLeaveName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLeaveName.Name = "lblLeaveName";
            this.lblLeaveName.Size = new System.Drawing.Size(101, 17);
            this.lblLeaveName.TabIndex = 1;
            this.lblLeaveName.Text = "Leave Name*";
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblRemark.Location = new System.Drawing.Point(648, 5);
            this.lblRemark.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(69, 17);
            this.lblRemark.TabIndex = 1;
            this.lblRemark.Text = "Remarks";
            // 
            // lblReason
            // 
            this.lblReason.AutoSize = true;
            this.lblReason.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblReason.Location = new System.Drawing.Point(379, 5);
            this.lblReason.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(60, 17);
            this.lblReason.TabIndex = 1;
            this.lblReason.Text = "Reason";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(647, 23);
            this.txtRemarks.Margin = new System.Windows.Forms.Padding(4);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(253, 22);
            this.txtRemarks.TabIndex = 2;
            // 
            // txtReason
            // 
            this.txtReason.Location = new System.Drawing.Point(376, 23);
            this.txtReason.Margin = new System.Windows.Forms.Padding(4);
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(253, 22);
            this.txtReason.TabIndex = 1;
            // 
            // panel4_rb_Duration
            // 
            this.panel4_rb_Duration.BackColor = System.Drawing.SystemColors.Control;
            this.panel4_rb_Duration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4_rb_Duration.Location = new System.Drawing.Point(79, 23);
            this.panel4_rb_Duration.Margin = new System.Windows.Forms.Padding(4);
            this.panel4_rb_Duration.Name = "panel4_rb_Duration";
            this.panel4_rb_Duration.Size = new System.Drawing.Size(57, 18);
            this.panel4_rb_Duration.TabIndex = 14;
            this.panel4_rb_Duration.Visible = false;
            this.panel4_rb_Duration.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_rb_Duration_Paint);
            // 
            // panel5_Titte2
            // 
            this.panel5_Titte2.BackColor = System.Drawing.Color.White;
            this.panel5_Titte2.Controls.Add(this.rb_FullDay);
            this.panel5_Titte2.Controls.Add(this.lblLeaveDur);
            this.panel5_Titte2.Controls.Add(this.rb_ThreeFourth);
            this.panel5_Titte2.Controls.Add(this.rb_Quarter);
            this.panel5_Titte2.Controls.Add(this.rb_HalfDay);
            this.panel5_Titte2.Location = new System.Drawing.Point(0, 405);
            this.panel5_Titte2.Margin = new System.Windows.Forms.Padding(4);
            this.panel5_Titte2.Name = "panel5_Titte2";
            this.panel5_Titte2.Size = new System.Drawing.Size(1199, 32);
            this.panel5_Titte2.TabIndex = 2;
            // 
            // rb_FullDay
            // 
            this.rb_FullDay.AutoSize = true;
            this.rb_FullDay.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rb_FullDay.Location = new System.Drawing.Point(548, 5);
            this.rb_FullDay.Margin = new System.Windows.Forms.Padding(4);
            this.rb_FullDay.Name = "rb_FullDay";
            this.rb_FullDay.Size = new System.Drawing.Size(84, 21);
            this.rb_FullDay.TabIndex = 3;
            this.rb_FullDay.TabStop = true;
            this.rb_FullDay.Text = "Full Day";
            this.rb_FullDay.UseVisualStyleBackColor = true;
            // 
            // lblLeaveDur
            // 
            this.lblLeaveDur.AutoSize = true;
            this.lblLeaveDur.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLeaveDur.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLeaveDur.ForeColor = System.Drawing.Color.White;
            this.lblLeaveDur.Location = new System.Drawing.Point(0, 0);
            this.lblLeaveDur.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLeaveDur.Name = "lblLeaveDur";
            this.lblLeaveDur.Size = new System.Drawing.Size(105, 17);
            this.lblLeaveDur.TabIndex = 0;
            this.lblLeaveDur.Text = "Leave Duration";
            // 
            // rb_ThreeFourth
            // 
            this.rb_ThreeFourth.AutoSize = true;
            this.rb_ThreeFourth.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rb_ThreeFourth.Location = new System.Drawing.Point(232, 7);
            this.rb_ThreeFourth.Margin = new System.Windows.Forms.Padding(4);
            this.rb_ThreeFourth.Name = "rb_ThreeFourth";
            this.rb_ThreeFourth.Size = new System.Drawing.Size(121, 21);
            this.rb_ThreeFourth.TabIndex = 2;
            this.rb_ThreeFourth.TabStop = true;
            this.rb_ThreeFourth.Text = "Three Fourth";
            this.rb_ThreeFourth.UseVisualStyleBackColor = true;
            this.rb_ThreeFourth.Visible = false;
            // 
            // rb_Quarter
            // 
            this.rb_Quarter.AutoSize = true;
            this.rb_Quarter.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rb_Quarter.Location = new System.Drawing.Point(972, 7);
            this.rb_Quarter.Margin = new System.Windows.Forms.Padding(4);
            this.rb_Quarter.Name = "rb_Quarter";
            this.rb_Quarter.Size = new System.Drawing.Size(83, 21);
            this.rb_Quarter.TabIndex = 0;
            this.rb_Quarter.TabStop = true;
            this.rb_Quarter.Text = "Quarter";
            this.rb_Quarter.UseVisualStyleBackColor = true;
            this.rb_Quarter.Visible = false;
            // 
            // rb_HalfDay
            // 
            this.rb_HalfDay.AutoSize = true;
            this.rb_HalfDay.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rb_HalfDay.Location = new System.Drawing.Point(1072, 5);
            this.rb_HalfDay.Margin = new System.Windows.Forms.Padding(4);
            this.rb_HalfDay.Name = "rb_HalfDay";
            this.rb_HalfDay.Size = new System.Drawing.Size(87, 21);
            this.rb_HalfDay.TabIndex = 1;
            this.rb_HalfDay.TabStop = true;
            this.rb_HalfDay.Text = "Half Day";
            this.rb_HalfDay.UseVisualStyleBackColor = true;
            // 
            // panel6_Button
            // 
            this.panel6_Button.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel6_Button.Controls.Add(this.btnClose);
            this.panel6_Button.Controls.Add(this.panel4_rb_Duration);
            this.panel6_Button.Controls.Add(this.panel1);
            this.panel6_Button.Controls.Add(this.btnDelete);
            this.panel6_Button.Controls.Add(this.btnSave);
            this.panel6_Button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6_Button.Location = new System.Drawing.Point(0, 442);
            this.panel6_Button.Margin = new System.Windows.Forms.Padding(4);
            this.panel6_Button.Name = "panel6_Button";
            this.panel6_Button.Size = new System.Drawing.Size(1199, 48);
            this.panel6_Button.TabIndex = 3;
            this.panel6_Button.Paint += new System.Windows.Forms.PaintEventHandler(this.panel6_Paint);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(48)))), ((int)(((byte)(44)))));
            this.btnClose.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(657, 4);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(149, 38);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(48)))), ((int)(((byte)(44)))));
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(508, 4);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(149, 38);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(157)))), ((int)(((byte)(68)))));
            this.btnSave.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(359, 4);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(149, 38);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel4_main
            // 
            this.panel4_main.BackColor = System.Drawing.Color.White;
            this.panel4_main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4_main.Controls.Add(this.panel5_Titte2);
            this.panel4_main.Controls.Add(this.panel1_Border);
            this.panel4_main.Controls.Add(this.panel6_Button);
            this.panel4_main.Controls.Add(this.panel1_search);
            this.panel4_main.Controls.Add(this.panel1_Grid);
            this.panel4_main.Controls.Add(this.panel2);
            this.panel4_main.Controls.Add(this.panel3);
            this.panel4_main.Location = new System.Drawing.Point(5, 5);
            this.panel4_main.Margin = new System.Windows.Forms.Padding(4);
            this.panel4_main.Name = "panel4_main";
            this.panel4_main.Size = new System.Drawing.Size(1201, 492);
            this.panel4_main.TabIndex = 15;
            // 
            // LeaveApproval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(1212, 502);
            this.Controls.Add(this.panel4_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LeaveApproval";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LeaveApproval";
            this.Load += new System.EventHandler(this.LeaveApproval_Load);
            this.panel1_Border.ResumeLayout(false);
            this.panel1_Border.PerformLayout();
            this.panel1_search.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.panel1_Grid.ResumeLayout(false);
            this.panel1_Grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ListEmp)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel7_title3.ResumeLayout(false);
            this.panel7_title3.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel11_Title.ResumeLayout(false);
            this.panel11_Title.PerformLayout();
            this.panel5_Titte2.ResumeLayout(false);
            this.panel5_Titte2.PerformLayout();
            this.panel6_Button.ResumeLayout(false);
            this.panel4_main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1_Border;
        private System.Windows.Forms.Label lblListofEmp;
        private System.Windows.Forms.Panel panel1_search;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox txtSearchByEmpCode;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TextBox txtSearchByEmpCodeeee;
        private System.Windows.Forms.TextBox txtSearchByDepartment;
        private System.Windows.Forms.Panel panel1_Grid;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.DataGridView gv_ListEmp;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel7_title3;
        private System.Windows.Forms.Label lblEmpDetails;
        private System.Windows.Forms.Label lblDesig;
        private System.Windows.Forms.Label lblFather;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.Label lblEmpName;
        private System.Windows.Forms.Label lblEmpCode;
        private System.Windows.Forms.TextBox txtDesignation;
        private System.Windows.Forms.TextBox txtToFrom;
        private System.Windows.Forms.TextBox txtFatherName;
        private System.Windows.Forms.TextBox txtEmpName;
        private System.Windows.Forms.TextBox txtDateFrom;
        private System.Windows.Forms.TextBox txtEmpCode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cb_Status;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblDept;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblCardNo;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.TextBox txtEmailaddress;
        private System.Windows.Forms.TextBox txtDepart;
        private System.Windows.Forms.TextBox txtCardNo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel11_Title;
        private System.Windows.Forms.Label lblLeaveDetails;
        private System.Windows.Forms.ComboBox cb_LeaveName;
        private System.Windows.Forms.Label lblLeaveName;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.TextBox txtReason;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Panel panel4_rb_Duration;
        private System.Windows.Forms.RadioButton rb_FullDay;
        private System.Windows.Forms.RadioButton rb_ThreeFourth;
        private System.Windows.Forms.RadioButton rb_HalfDay;
        private System.Windows.Forms.RadioButton rb_Quarter;
        private System.Windows.Forms.Panel panel5_Titte2;
        private System.Windows.Forms.Label lblLeaveDur;
        private System.Windows.Forms.Panel panel6_Button;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtdepartment;
        private System.Windows.Forms.TextBox txtcompnay;
        private System.Windows.Forms.Panel panel4_main;
    }
}
