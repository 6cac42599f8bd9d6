using System.ComponentModel;
namespace Zaltezo._7
{
    partial class LeaveOpening_Entry_new
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.TextBox txtLeave6;
        private System.Windows.Forms.TextBox txtLeave3;
        private System.Windows.Forms.Label lblLeave6;
        private System.Windows.Forms.Label lblLeave3;
        private System.Windows.Forms.TextBox txtLeave4;
        private System.Windows.Forms.TextBox txtLeave5;
        private System.Windows.Forms.TextBox txtLeave1;
        private System.Windows.Forms.Label lblLeave4;
        private System.Windows.Forms.TextBox txtLeave2;
        private System.Windows.Forms.Label lblLeave5;
        private System.Windows.Forms.Label lblLeave1;
        private System.Windows.Forms.Label lblLeave2;
        private System.Windows.Forms.TextBox txtYear;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel1_main;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button Btn_Save;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblLeave7;
        private System.Windows.Forms.TextBox txtLeave7;
        private System.Windows.Forms.Label lblLeave8;
        private System.Windows.Forms.TextBox txtLeave8;
        private System.Windows.Forms.Label lblLeave10;
        private System.Windows.Forms.TextBox txtLeave10;
        private System.Windows.Forms.Label lblLeave9;
        private System.Windows.Forms.TextBox txtLeave9;
        private System.Windows.Forms.Label lblLeave12;
        private System.Windows.Forms.TextBox txtLeave12;
        private System.Windows.Forms.Label lblLeave11;
        private System.Windows.Forms.TextBox txtLeave11;
        private System.Windows.Forms.Panel panel2_SelectionBy;
        private System.Windows.Forms.Panel panel3_Employee;
        private System.Windows.Forms.CheckBox rdsearchbycode;
        private System.Windows.Forms.CheckBox CheckBox5;
        private System.Windows.Forms.CheckedListBox chkemployeelist;
        private System.Windows.Forms.RadioButton optFewEmployee;
        private System.Windows.Forms.RadioButton optAllemployee;
        private System.Windows.Forms.Panel panel7_Employee;
        private System.Windows.Forms.CheckBox CheckBox4;
        private System.Windows.Forms.CheckedListBox ChkDesignationList;
        private System.Windows.Forms.RadioButton optFewEmployee0;
        private System.Windows.Forms.RadioButton RadioButton1;
        private System.Windows.Forms.Panel panel6_Designation;
        private System.Windows.Forms.CheckBox CheckBox3;
        private System.Windows.Forms.CheckedListBox chkdepartmentlist;
        private System.Windows.Forms.RadioButton optfewDesignation;
        private System.Windows.Forms.RadioButton AllDesignation;
        private System.Windows.Forms.Panel panel4_Branch;
        private System.Windows.Forms.CheckBox CheckBox2;
        private System.Windows.Forms.CheckedListBox Chkshiftlist;
        private System.Windows.Forms.RadioButton Allshift1;
        private System.Windows.Forms.RadioButton Allshift;
        private System.Windows.Forms.Panel panel1_Company;
        private System.Windows.Forms.CheckBox CheckBox1;
        private System.Windows.Forms.CheckedListBox chkcompanylist;
        private System.Windows.Forms.RadioButton FewCompany;
        private System.Windows.Forms.RadioButton SelectAllCommany;
        private System.Windows.Forms.Panel panel2_SelectionBy_Title;
        private System.Windows.Forms.TextBox txtSearchEmployee;
    }
}
