/*
 * Runs the main attendance window, a Windows Forms form that relabels its menus and dashboard for
 * the language held in Database.language and can also receive raw punch data from a device over
 * TCP. setLanguage rewrites the form title, the menu captions and the dashboard label captions in
 * one pass, choosing one block of fixed strings by exact name match. RunAsConsole binds a listener
 * on PunchListenPort and starts an asynchronous accept. OnClientConnect completes that accept,
 * keeps the connected socket in m_socWorker and hands it to WaitForData, which posts a one-byte
 * receive whose completion goes to OnDataReceived. One shared delegate, pfnWorkerCallBack, serves
 * every receive, while each receive carries its own CSocketPacket so the callback can tell which
 * socket and buffer it belongs to.
 */
using System;
using System.Configuration;
using System.Data.Odbc;
using System.Data.OleDb;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Zaltezo._7
{
    public partial class SampleWelcome : Form
    {
        /// <summary>
        /// count, count1 and maincount are static, so a single copy is shared by every
        /// SampleWelcome instance and by any code that reaches them through the class name; each
        /// starts at zero when the class is first loaded.
        /// </summary>
        public static int count = 0;
        public static int count1 = 0;
        public static int maincount = 0;
        // Characters gathered by OnDataReceived until a whole punch record has arrived.
        public string tabdata = "";
        /// <summary>
        /// The listening socket created by RunAsConsole; OnClientConnect reads it from this field
        /// to call EndAccept, because the accept is started with a null state object and the result
        /// carries no reference to it.
        /// </summary>
        public Socket m_socListener;
        /// <summary>
        /// Socket of the most recently accepted device, set in OnClientConnect; a later accept
        /// would overwrite it, and WaitForData receives on the socket it is given rather than on
        /// this field.
        /// </summary>
        public Socket m_socWorker;
        /// <summary>
        /// Completion delegate for every receive, created on the first WaitForData call and reused
        /// afterwards so that later receives do not each build a new delegate to OnDataReceived.
        /// </summary>
        public AsyncCallback pfnWorkerCallBack;
        // The raw punch receiver's port; the code names none, so this one is chosen here.
        private const int PunchListenPort = 5010;

        /// <summary>
        /// InitializeComponent has to run before anything else touches the form, because it creates
        /// the menu items and labels that setLanguage writes to; reading them earlier would find
        /// null fields.
        /// </summary>
        public SampleWelcome()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One pending receive: the client socket and the buffer it reads into. The buffer holds one byte,
        /// which is why OnDataReceived gathers a record one character per callback.
        /// </summary>
        public class CSocketPacket
        {
            /// <summary>
            /// The socket this receive was posted on. The completion callback gets only this packet
            /// as its state, so this field is how it reaches the same connection again.
            /// </summary>
            public Socket thisSocket;
            /// <summary>
            /// A new one-byte array comes with every packet, and WaitForData builds a new packet on
            /// each call, so the byte filled by one receive cannot be overwritten by the next
            /// receive while its callback is still working.
            /// </summary>
            public byte[] dataBuffer = new byte[1];
        }

        /// <summary>
        /// Starts the raw TCP punch receiver: listens on PunchListenPort and hands the connecting device to
        /// OnClientConnect, which reads its records through WaitForData/OnDataReceived.
        /// </summary>
        public void RunAsConsole()
        {
            // An IPv4 stream socket over TCP; with AddressFamily.InterNetwork it can only bind
            // IPv4 endpoints, which matches the IPAddress.Any endpoint used below.
            this.m_socListener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // IPAddress.Any together with PunchListenPort accepts connections on every IPv4
            // interface of the machine. If the port is already held by another socket, Bind throws
            // a SocketException that this method does not catch, so it propagates to whoever
            // called RunAsConsole.
            this.m_socListener.Bind(new IPEndPoint(IPAddress.Any, PunchListenPort));
            // A backlog of 4 lets up to four connection requests queue while none is being
            // accepted; handling beyond that is left to the operating system.
            this.m_socListener.Listen(4);
            // Returns at once without blocking the calling thread; OnClientConnect then runs on a
            // thread-pool thread when a device connects or when the listener is closed. Only this
            // one accept is posted here, and OnClientConnect itself does not post another.
            this.m_socListener.BeginAccept(new AsyncCallback(this.OnClientConnect), null);
        }

        /// <summary>
        /// Compares Database.language in turn against fixed names using exact, case-sensitive
        /// string equality, and the single matching block rewrites the form title, the menu
        /// captions and the dashboard label captions. A value matching none of the names, null
        /// included, changes nothing, so the designer captions stay. Control names often differ
        /// from the captions they receive, so find an entry by its caption, not its name. A new
        /// language belongs in a further else-if block that sets the same controls.
        /// </summary>
        private void setLanguage()
        {
            if (Database.language == "English")
            {
                // Even the English block sets every caption explicitly instead of relying on
                // designer text, so calling setLanguage again after another language was applied
                // restores the English wording.
                this.Text = "Attendance Managment System";
                this.fileToolStripMenuItem.Text = "File";
                this.machineSetupToolStripMenuItem.Text = "Machine Setup";
                this.companyMasterToolStripMenuItem.Text = "Company Master";
                this.BranchMasterToolStripMenuItem.Text = "Branch Master";
                this.departmentMasterToolStripMenuItem.Text = "Department Master";
                this.designationMasterToolStripMenuItem.Text = "Designation Master";
                this.toolStripMenuItem1.Text = "Employee Policy Master";
                this.shiftMasterToolStripMenuItem.Text = "Shift Master";
                this.toolStripMenuItem3.Text = "Employee Master";
                this.leaveMasterToolStripMenuItem.Text = "Leave Master";
                this.holidayMasterToolStripMenuItem.Text = "Holiday Master";
                this.hardwareSetupToolStripMenuItem.Text = "Hardware Setup";
                this.exitToolStripMenuItem.Text = "exit";
                this.transactionToolStripMenuItem.Text = "Transaction";
                this.toolStripMenuItem2.Text = "Leave Opening Entry";
                this.toolStripMenuItem4.Text = "Leave Application";
                // From here on, names and captions part ways: generateShiftToolStripMenuItem shows
                // Leave Approval, updateLeaveMasterToolStripMenuItem shows Shift Change,
                // transferLeaveBalanceToolStripMenuItem shows Generate Shift,
                // manualPunchingToolStripMenuItem shows Shift Roaster and
                // manualCorrectionsToolStripMenuItem shows Auto Shift Master.
                this.generateShiftToolStripMenuItem.Text = "Leave Approval";
                this.updateLeaveMasterToolStripMenuItem.Text = "Shift Change";
                this.transferLeaveBalanceToolStripMenuItem.Text = "Generate Shift";
                this.manualPunchingToolStripMenuItem.Text = "Shift Roaster";
                this.manualCorrectionsToolStripMenuItem.Text = "Auto Shift Master";
                this.manualPunchToolStripMenuItem.Text = "Manual Punch";
                this.approvalManualPunchToolStripMenuItem.Text = "Approval Manual Punch";
                this.attendanceProcessToolStripMenuItem.Text = "Attendance Process";
                this.dataConverterToolStripMenuItem.Text = "Data Converter";
                this.uploadFromUSBToolStripMenuItem.Text = "Upload From USB";
                this.dataTransferToolStripMenuItem1.Text = "Data Transfer";
                // The payroll entries run on misleading names as well: processToolStripMenuItem is
                // PayRoll, dataTransferToolStripMenuItem is Pay Setup and
                // dataTransferFrom4DoorControllerToolStripMenuItem is Salary Report, while the
                // Data Transfer caption belongs to dataTransferToolStripMenuItem1.
                this.processToolStripMenuItem.Text = "PayRoll";
                this.dataTransferToolStripMenuItem.Text = "Pay Setup";
                this.dailyManualProcessToolStripMenuItem.Text = "Monthly Pay Process";
                this.dataTransferFrom4DoorControllerToolStripMenuItem.Text = "Salary Report";
                this.reportsToolStripMenuItem.Text = "Reports";
                this.toolStripMenuItem5.Text = "Master";
                this.dailyReportToolStripMenuItem.Text = "Daily Report";
                this.monthlyReportToolStripMenuItem.Text = "Monthly Report";
                this.toolStripMenuItem6.Text = "Leave Report";
                this.accessControlReportToolStripMenuItem.Text = "Access Control Report";
                this.administrationToolStripMenuItem.Text = "Admin";
                this.userManagerToolStripMenuItem.Text = "User Manager";
                this.changePasswordToolStripMenuItem.Text = "Change Password";
                this.securityPasswordToolStripMenuItem.Text = "SMS and Email Setting";
                this.helpMasterToolStripMenuItem.Text = "Help Master";
                this.utilitiesToolStripMenuItem.Text = "Utilities";
                this.calculatorToolStripMenuItem.Text = "Calculator";
                this.aboutUsToolStripMenuItem.Text = "About Us";
                // The lbl controls are the dashboard captions rather than menu items;
                // lblGenerateShift carries the Data Transfer caption, matching
                // dataTransferToolStripMenuItem1 in the menu.
                this.lblEmployeeMaster.Text = "Employee Master";
                this.lblGenerateShift.Text = "Data Transfer";
                this.lblDataProcessing.Text = "Data Processing";
                this.lblDailyReport.Text = "Daily Report";
                this.lblLeaveReport.Text = "Leave Report";
                this.lblMonthlyReport.Text = "Monthly Report";
                this.lblExit.Text = "Exit";
                // Only caption text is assigned to these total, chart and machine-status labels;
                // no counts, chart series or connection data are touched by this method.
                this.lblTotalPresentClick.Text = "Total Present Emp";
                this.lblTotalEmpClick.Text = "Total Employee";
                this.lblTotalAbsentClick.Text = "Total Absent Emp";
                this.lblTotalLateClick.Text = "Total Late Emp";
                this.lblChart1.Text = "Department Attendance Chart";
                this.lblMachineOnline.Text = "Today's Machine Connection Status";
                this.lblMachineOffLine.Text = "Last Machine Connection Status";
            }
            else if (Database.language == "Korea")
            {
                // In the Korea block the form title and the entries from
                // machineSetupToolStripMenuItem through exitToolStripMenuItem keep their English
                // captions, and lblExit stays Exit. The key compared is the literal Korea, so any
                // other spelling of the setting falls through without change.
                this.Text = "Attendance Managment System";
                this.fileToolStripMenuItem.Text = "파일";
                this.machineSetupToolStripMenuItem.Text = "Machine Setup";
                this.companyMasterToolStripMenuItem.Text = "Company Master";
                this.BranchMasterToolStripMenuItem.Text = "Branch Master";
                this.departmentMasterToolStripMenuItem.Text = "Department Master";
                this.designationMasterToolStripMenuItem.Text = "Designation Master";
                this.toolStripMenuItem1.Text = "Employee Policy Master";
                this.shiftMasterToolStripMenuItem.Text = "Shift Master";
                this.toolStripMenuItem3.Text = "Employee Master";
                this.leaveMasterToolStripMenuItem.Text = "Leave Master";
                this.holidayMasterToolStripMenuItem.Text = "Holiday Master";
                this.hardwareSetupToolStripMenuItem.Text = "Hardware Setup";
                this.exitToolStripMenuItem.Text = "exit";
                this.transactionToolStripMenuItem.Text = "처리";
                this.toolStripMenuItem2.Text = "연차 개시 입력";
                this.toolStripMenuItem4.Text = "연차 신청";
                this.generateShiftToolStripMenuItem.Text = "연차 승인";
                this.updateLeaveMasterToolStripMenuItem.Text = "교대근무 변경";
                this.transferLeaveBalanceToolStripMenuItem.Text = "교대근무 생성";
                this.manualPunchingToolStripMenuItem.Text = "순환근무";
                this.manualCorrectionsToolStripMenuItem.Text = "자동 이동 마스터";
                this.manualPunchToolStripMenuItem.Text = "수동 태깅";
                this.approvalManualPunchToolStripMenuItem.Text = "승인 수동 펀치";
                this.attendanceProcessToolStripMenuItem.Text = "근태 처리";
                this.dataConverterToolStripMenuItem.Text = "데이터 변환기";
                this.uploadFromUSBToolStripMenuItem.Text = "USB에서 업로드";
                this.dataTransferToolStripMenuItem1.Text = "데이터 전송";
                this.processToolStripMenuItem.Text = "급여 지불 총액";
                this.dataTransferToolStripMenuItem.Text = "지불 설정";
                this.dailyManualProcessToolStripMenuItem.Text = "월별 지불 처리";
                this.dataTransferFrom4DoorControllerToolStripMenuItem.Text = "급여 보고서";
                this.reportsToolStripMenuItem.Text = "보고서";
                this.toolStripMenuItem5.Text = "석사";
                this.dailyReportToolStripMenuItem.Text = "일일 보고서";
                this.monthlyReportToolStripMenuItem.Text = "월별 보고서";
                this.toolStripMenuItem6.Text = "연차 리포트";
                this.accessControlReportToolStripMenuItem.Text = "액세스 제어 보고서";
                this.administrationToolStripMenuItem.Text = "관리자";
                this.userManagerToolStripMenuItem.Text = "사용자 관리";
                this.changePasswordToolStripMenuItem.Text = "비밀번호 변경";
                this.securityPasswordToolStripMenuItem.Text = "SMS 및 이메일 설정";
                this.helpMasterToolStripMenuItem.Text = "마스터 도움말";
                this.utilitiesToolStripMenuItem.Text = "유용";
                this.calculatorToolStripMenuItem.Text = "계산자";
                this.aboutUsToolStripMenuItem.Text = "회사 소개";

                this.lblEmployeeMaster.Text = "직원 마스터";
                this.lblGenerateShift.Text = "데이터 전송";
                this.lblDataProcessing.Text = "데이터 처리";
                this.lblDailyReport.Text = "일일 보고서";
                this.lblLeaveReport.Text = "연차 리포트";
                this.lblMonthlyReport.Text = "월별 보고서";
                this.lblExit.Text = "Exit";
                this.lblTotalPresentClick.Text = "출근 직원 총계";
                this.lblTotalEmpClick.Text = "직원 총계";
                this.lblTotalAbsentClick.Text = "결근 직원 총계";
                this.lblTotalLateClick.Text = "지각 직원 총계";
                this.lblChart1.Text = "부서별 근태 차트";
                this.lblMachineOnline.Text = "부서별 일별 결근 차트";
                this.lblMachineOffLine.Text = "오늘의 기기 연결 상태";
            }
            else if (Database.language == "Arabic")
            {
                // The Arabic block replaces every caption, title included. Assigning Text does not
                // change the form's RightToLeft setting, so the layout direction stays as the
                // designer left it.
                this.Text = "نظام إدارة الحضور";
                this.fileToolStripMenuItem.Text = "شبكة";
                this.machineSetupToolStripMenuItem.Text = "اعداد الآلة";
                this.companyMasterToolStripMenuItem.Text = "شركة ماستر";
                this.BranchMasterToolStripMenuItem.Text = "فرع ماستر";
                this.departmentMasterToolStripMenuItem.Text = "قسم ماجستير";
                this.designationMasterToolStripMenuItem.Text = "تعيين ماجستير";
                this.toolStripMenuItem1.Text = "سياسة الموظف ماستر";
                this.shiftMasterToolStripMenuItem.Text = "تحول ماجستير";
                this.toolStripMenuItem3.Text = "موظف ماستر";
                this.leaveMasterToolStripMenuItem.Text = "اترك الماجستير";
                this.holidayMasterToolStripMenuItem.Text = "عطلة سيد";
                this.hardwareSetupToolStripMenuItem.Text = "إعداد الأجهزة";
                this.exitToolStripMenuItem.Text = "ىخرج";
                this.transactionToolStripMenuItem.Text = "عملية تجارية";
                this.toolStripMenuItem2.Text = "ترك فتح الدخول";
                this.toolStripMenuItem4.Text = "اترك التطبيق";
                this.generateShiftToolStripMenuItem.Text = "اترك الموافقة";
                this.updateLeaveMasterToolStripMenuItem.Text = "تغيير المناوبة";
                this.transferLeaveBalanceToolStripMenuItem.Text = "توليد التحول";
                this.manualPunchingToolStripMenuItem.Text = "شيفت روستر";
                this.manualCorrectionsToolStripMenuItem.Text = "السيارات التحول ماستر";
                this.manualPunchToolStripMenuItem.Text = "دليل لكمة";
                this.approvalManualPunchToolStripMenuItem.Text = "الموافقة لكمة اليدوي";
                this.attendanceProcessToolStripMenuItem.Text = "عملية الحضور";
                this.dataConverterToolStripMenuItem.Text = "تحويل البيانات";
                this.uploadFromUSBToolStripMenuItem.Text = "تحميل من أوسب";
                this.dataTransferToolStripMenuItem1.Text = "نقل البيانات";
                this.processToolStripMenuItem.Text = "كشف رواتب";
                this.dataTransferToolStripMenuItem.Text = "إعداد الدفع";
                this.dailyManualProcessToolStripMenuItem.Text = "عملية الدفع الشهري";
                this.dataTransferFrom4DoorControllerToolStripMenuItem.Text = "تقرير الراتب";
                this.reportsToolStripMenuItem.Text = "تقارير";
                this.toolStripMenuItem5.Text = "رئيس";
                this.dailyReportToolStripMenuItem.Text = "تقرير يومي";
                this.monthlyReportToolStripMenuItem.Text = "التقرير الشهري";
                this.toolStripMenuItem6.Text = "ترك التقرير";
                this.accessControlReportToolStripMenuItem.Text = "تقرير مراقبة الدخول";
                this.administrationToolStripMenuItem.Text = "مشرف";
                this.userManagerToolStripMenuItem.Text = "مدير المستخدم";
                this.changePasswordToolStripMenuItem.Text = "تغيير كلمة السر";
                this.securityPasswordToolStripMenuItem.Text = "رسالة وإعداد البريد الإلكتروني";
                this.helpMasterToolStripMenuItem.Text = "مساعدة ماجستير";
                this.utilitiesToolStripMenuItem.Text = "خدمات";
                this.calculatorToolStripMenuItem.Text = "آلة حاسبة";
                this.aboutUsToolStripMenuItem.Text = "معلومات عنا";

                // lblEmployeeMaster gets the same caption as toolStripMenuItem3, and lblExit the
                // same as exitToolStripMenuItem, so each dashboard label reads like its menu
                // counterpart.
                this.lblEmployeeMaster.Text = "موظف ماستر";
                this.lblGenerateShift.Text = "نقل البيانات";
                this.lblDataProcessing.Text = "معالجة البيانات";
                this.lblDailyReport.Text = "تقرير يومي";
                this.lblLeaveReport.Text = "ترك التقرير";
                this.lblMonthlyReport.Text = "التقرير الشهري";
                this.lblExit.Text = "ىخرج";
                this.lblTotalPresentClick.Text = "مجموع الموظفين الحاليين";
                this.lblTotalEmpClick.Text = "مجموع الموظفين";
                this.lblTotalAbsentClick.Text = "مجموع الموظف الغائب";
                this.lblTotalLateClick.Text = "إجمالي الموظف المتأخر";
                this.lblChart1.Text = "الرسم البياني الحضور";
                this.lblMachineOnline.Text = "حالة اتصال الجهاز اليوم";
                this.lblMachineOffLine.Text = "آخر حالة اتصال الجهاز";
            }
            else if (Database.language == "Persian")
            {
                // In the Persian block leaveMasterToolStripMenuItem, exitToolStripMenuItem and
                // lblExit all receive the same caption, and the caption for toolStripMenuItem2
                // starts with a space that is drawn as part of the text.
                this.Text = "سیستم مدیریت حضور و غیاب";
                this.fileToolStripMenuItem.Text = "فایل";
                this.machineSetupToolStripMenuItem.Text = "دستگاه را تنظیم کنید";
                this.companyMasterToolStripMenuItem.Text = "شرکت";
                this.BranchMasterToolStripMenuItem.Text = "شاخه";
                this.departmentMasterToolStripMenuItem.Text = "دپارتمان";
                this.designationMasterToolStripMenuItem.Text = "شغل";
                this.toolStripMenuItem1.Text = "سیاست کارمند";
                this.shiftMasterToolStripMenuItem.Text = "تغییر مکان";
                this.toolStripMenuItem3.Text = "کارمند";
                this.leaveMasterToolStripMenuItem.Text = "خروج";
                this.holidayMasterToolStripMenuItem.Text = "تعطیلات";
                this.hardwareSetupToolStripMenuItem.Text = "سخت افزار را تنظیم کنید";
                this.exitToolStripMenuItem.Text = "خروج";
                this.transactionToolStripMenuItem.Text = "انتقال";
                this.toolStripMenuItem2.Text = " درخواست مرخصی";
                this.toolStripMenuItem4.Text = "لیست خروج";
                this.generateShiftToolStripMenuItem.Text = "تایید خروج";
                this.updateLeaveMasterToolStripMenuItem.Text = "تغییر شیفت";
                this.transferLeaveBalanceToolStripMenuItem.Text = "ایجاد شیفت";
                this.manualPunchingToolStripMenuItem.Text = "تغییر مکان چرخش";
                this.manualCorrectionsToolStripMenuItem.Text = "آیا شیفت خودکار است";
                this.manualPunchToolStripMenuItem.Text = "پانچ دستی";
                this.approvalManualPunchToolStripMenuItem.Text = "مجوز دسترسی پانچ";
                this.attendanceProcessToolStripMenuItem.Text = "پردازش حاظر و غیاب";
                this.dataConverterToolStripMenuItem.Text = "تبدیل داده ها";
                this.uploadFromUSBToolStripMenuItem.Text = "آپلود از USB";
                this.dataTransferToolStripMenuItem1.Text = "انتقال اطلاعات";
                this.processToolStripMenuItem.Text = "لیست حقوق";
                this.dataTransferToolStripMenuItem.Text = "پرداخت پرداخت کنید";
                this.dailyManualProcessToolStripMenuItem.Text = "روند پرداخت ماهانه";
                this.dataTransferFrom4DoorControllerToolStripMenuItem.Text = "گزارش حقوق و دستمزد";
                this.reportsToolStripMenuItem.Text = "گزارش";
                this.toolStripMenuItem5.Text = "استاد";
                this.dailyReportToolStripMenuItem.Text = "گزارش روزانه";
                this.monthlyReportToolStripMenuItem.Text = "گزارش ماهانه";
                this.toolStripMenuItem6.Text = "گزارش را ترک کنید";
                this.accessControlReportToolStripMenuItem.Text = "گزارش کنترل دسترسی";
                this.administrationToolStripMenuItem.Text = "مدیر";
                this.userManagerToolStripMenuItem.Text = "مدیر کاربر";
                this.changePasswordToolStripMenuItem.Text = "تغییر رمز عبور";
                this.securityPasswordToolStripMenuItem.Text = "پیام کوتاه و تنظیمات ایمیل";
                this.helpMasterToolStripMenuItem.Text = "راهنما استاد";
                this.utilitiesToolStripMenuItem.Text = "خدمات رفاهی";
                this.calculatorToolStripMenuItem.Text = "ماشین حساب";
                this.aboutUsToolStripMenuItem.Text = "دربارهی ما";

                // The dashboard captions again reuse the menu wording, so lblEmployeeMaster
                // matches toolStripMenuItem3 and lblGenerateShift matches
                // dataTransferToolStripMenuItem1.
                this.lblEmployeeMaster.Text = "کارمند";
                this.lblGenerateShift.Text = "انتقال اطلاعات";
                this.lblDataProcessing.Text = "پردازش داده ها";
                this.lblDailyReport.Text = "گزارش روزانه";
                this.lblLeaveReport.Text = "گزارش را ترک کنید";
                this.lblMonthlyReport.Text = "گزارش ماهانه";
                this.lblExit.Text = "خروج";
                this.lblTotalPresentClick.Text = "تعداد کارمندان فعلی";
                this.lblTotalEmpClick.Text = "کل کارکنان";
                this.lblTotalAbsentClick.Text = "مجموع کارمندان موجود";
                this.lblTotalLateClick.Text = "مجموع کارمندان موجود";
                this.lblChart1.Text = "نمودار حضور در بخش";
                this.lblMachineOnline.Text = "وضعیت اتصال دستگاه در حال حاضر.";
                this.lblMachineOffLine.Text = "آخرین وضعیت اتصال دستگاه";
            }
            else if (Database.language == "Thai")
            {
                // In the Thai block approvalManualPunchToolStripMenuItem keeps its English
                // caption, and the caption of transferLeaveBalanceToolStripMenuItem mixes an
                // English word with Thai; every other caption is replaced.
                this.Text = "ระบบการจัดการผู้เข้าร่วม";
                this.fileToolStripMenuItem.Text = "จัดการข้อมูล";
                this.machineSetupToolStripMenuItem.Text = "การตั้งค่าเครื่อง";
                this.companyMasterToolStripMenuItem.Text = "บริษัท";
                this.BranchMasterToolStripMenuItem.Text = "สาขา";
                this.departmentMasterToolStripMenuItem.Text = "ตั้งค่าแผนก";
                this.designationMasterToolStripMenuItem.Text = "การจัดการจำแหน่งงาน";
                this.toolStripMenuItem1.Text = "เพิ่มกฎการทำงาน";
                this.shiftMasterToolStripMenuItem.Text = "การกำหนดกะให้พนักงาน";
                this.toolStripMenuItem3.Text = "ลูกจ้าง";
                this.leaveMasterToolStripMenuItem.Text = "เพิ่ม/แก้ไขวันลางาน";
                this.holidayMasterToolStripMenuItem.Text = "วันหยุด";
                this.hardwareSetupToolStripMenuItem.Text = "การตั้งค่าฮาร์ดแวร์";
                this.exitToolStripMenuItem.Text = "ทางออก";
                this.transactionToolStripMenuItem.Text = "การซื้อขาย";
                this.toolStripMenuItem2.Text = "การจัดการวันลาของพนักงาน";
                this.toolStripMenuItem4.Text = "การยื่นแบบฟอร์มขอลางานออนไลน์";
                this.generateShiftToolStripMenuItem.Text = "การอนุมัติการลางานออนไลน์";
                this.updateLeaveMasterToolStripMenuItem.Text = "การเปลี่ยนกะให้พนักงาน";
                this.transferLeaveBalanceToolStripMenuItem.Text = "Update กะการทำงาน";
                this.manualPunchingToolStripMenuItem.Text = "กำหนดรอบกะการทำงานให้พนักงาน";
                this.manualCorrectionsToolStripMenuItem.Text = "กำหนดกะอัตโนมัติ";
                this.manualPunchToolStripMenuItem.Text = "แก้ไขข้อมูลการลงเวลา";
                this.approvalManualPunchToolStripMenuItem.Text = "Approval Manual Punch";
                this.attendanceProcessToolStripMenuItem.Text = "ขั้นตอนการเข้าร่วมประชุม";
                this.dataConverterToolStripMenuItem.Text = "ตัวแปลงข้อมูล";
                this.uploadFromUSBToolStripMenuItem.Text = "ส่งข้อมูลไปยัง USB";
                this.dataTransferToolStripMenuItem1.Text = "การถ่ายโอนข้อมูล";
                this.processToolStripMenuItem.Text = "ม้วนจ่าย";
                this.dataTransferToolStripMenuItem.Text = "ตั้งค่าการชำระเงิน";
                this.dailyManualProcessToolStripMenuItem.Text = "กระบวนการจ่ายรายเดือน";
                this.dataTransferFrom4DoorControllerToolStripMenuItem.Text = "รายงานเงินเดือน";
                this.reportsToolStripMenuItem.Text = "รายงาน";
                this.toolStripMenuItem5.Text = "รายงานแบบหลัก";
                this.dailyReportToolStripMenuItem.Text = "รายงานประจำวัน";
                this.monthlyReportToolStripMenuItem.Text = "รายงานประจำเดือน";
                this.toolStripMenuItem6.Text = "รายงานการขาดงาน";
                this.accessControlReportToolStripMenuItem.Text = "รายงานการเข้า-ออก";
                this.administrationToolStripMenuItem.Text = "ผู้ดูแล";
                this.userManagerToolStripMenuItem.Text = "การจัดการผู้ใช้";
                this.changePasswordToolStripMenuItem.Text = "เปลี่ยนรหัสผ่าน";
                this.securityPasswordToolStripMenuItem.Text = "ตั้งค่า SMS";
                this.helpMasterToolStripMenuItem.Text = "ช่วยด้วย";
                this.utilitiesToolStripMenuItem.Text = "ยูทิลิตี้";
                this.calculatorToolStripMenuItem.Text = "เครื่องคิดเลข";
                this.aboutUsToolStripMenuItem.Text = "เกี่ยวกับเรา";

                // lblLeaveReport and toolStripMenuItem6 share one caption, as do lblDailyReport
                // and dailyReportToolStripMenuItem, so a wording change for these should be made
                // in both places.
                this.lblEmployeeMaster.Text = "ลูกจ้าง";
                this.lblGenerateShift.Text = "การถ่ายโอนข้อมูล";
                this.lblDataProcessing.Text = "การประมวลผลข้อมูล";
                this.lblDailyReport.Text = "รายงานประจำวัน";
                this.lblLeaveReport.Text = "รายงานการขาดงาน";
                this.lblMonthlyReport.Text = "รายงานประจำเดือน";
                this.lblExit.Text = "ทางออก";
                this.lblTotalPresentClick.Text = "พนักงานที่มาทำงาน";
                this.lblTotalEmpClick.Text = "พนักงานทั้งหมด";
                this.lblTotalAbsentClick.Text = "พนักงานที่ขาดงานทั้งหมด";
                this.lblTotalLateClick.Text = "พนักงานที่เข้างานสาย";
                this.lblChart1.Text = "การเข้างานของแต่ละแผนก";
                this.lblMachineOnline.Text = "รายการเครื่องที่เชื่อมต่อวันนี้";
                this.lblMachineOffLine.Text = "รายการเครื่องที่เคยเชื่อมต่อ";
            }
            else if (Database.language == "Turkish")
            {
                // In the Turkish block the form title and attendanceProcessToolStripMenuItem keep
                // English text, and so do the present, absent and late total labels and the chart
                // caption further down. Some captions contain double spaces, which are drawn
                // exactly as typed.
                this.Text = "Attendance Managment System";
                this.fileToolStripMenuItem.Text = "Dosya";
                this.machineSetupToolStripMenuItem.Text = "Makine montajı";
                this.companyMasterToolStripMenuItem.Text = "Şirket Üstadı";
                this.BranchMasterToolStripMenuItem.Text = "Bolum";
                this.departmentMasterToolStripMenuItem.Text = "Departman";
                this.designationMasterToolStripMenuItem.Text = "Atama";
                this.toolStripMenuItem1.Text = "Çalışan Politikası Ustası";
                this.shiftMasterToolStripMenuItem.Text = "vardiya";
                this.toolStripMenuItem3.Text = "Çalışan Üstadı";
                this.leaveMasterToolStripMenuItem.Text = "Tanimli ayrilma";
                this.holidayMasterToolStripMenuItem.Text = "Tanimli  tatil";
                this.hardwareSetupToolStripMenuItem.Text = "Donanım kurulumu";
                this.exitToolStripMenuItem.Text = "çıkış";
                this.transactionToolStripMenuItem.Text = "Islem";
                this.toolStripMenuItem2.Text = "Ayrilma acilis giris";
                this.toolStripMenuItem4.Text = "Ayrilma basvuru";
                this.generateShiftToolStripMenuItem.Text = "Ayrilma  onay";
                this.updateLeaveMasterToolStripMenuItem.Text = "Vardiya degistir";
                this.transferLeaveBalanceToolStripMenuItem.Text = "Vardiya  uret";
                this.manualPunchingToolStripMenuItem.Text = "Firin vardiyasi";
                this.manualCorrectionsToolStripMenuItem.Text = "Otomatik Vites Değiştirme";
                this.manualPunchToolStripMenuItem.Text = "Manuel giris ";
                this.approvalManualPunchToolStripMenuItem.Text = "Onay El Kitabı Punch";
                this.attendanceProcessToolStripMenuItem.Text = "Attendance Process";
                this.dataConverterToolStripMenuItem.Text = "Veri Dönüştürücü";
                this.uploadFromUSBToolStripMenuItem.Text = "USB den yukle";
                this.dataTransferToolStripMenuItem1.Text = "Veri aktarımı";
                this.processToolStripMenuItem.Text = "Maaş bordrosu";
                this.dataTransferToolStripMenuItem.Text = "Bordro ayarlama";
                this.dailyManualProcessToolStripMenuItem.Text = "Aylik odeme sureci";
                this.dataTransferFrom4DoorControllerToolStripMenuItem.Text = "Maas raporu";
                this.reportsToolStripMenuItem.Text = "Raporlar";
                this.toolStripMenuItem5.Text = "ana";
                this.dailyReportToolStripMenuItem.Text = "Günlük rapor";
                this.monthlyReportToolStripMenuItem.Text = "Aylık rapor";
                this.toolStripMenuItem6.Text = "Rapor bırak";
                this.accessControlReportToolStripMenuItem.Text = "Erişim Kontrol Raporu";
                this.administrationToolStripMenuItem.Text = "Yonetici";
                this.userManagerToolStripMenuItem.Text = "Kullanici Mudur";
                this.changePasswordToolStripMenuItem.Text = "Sifre degistir";
                this.securityPasswordToolStripMenuItem.Text = "SMS ayarlari";
                this.helpMasterToolStripMenuItem.Text = "help";
                this.utilitiesToolStripMenuItem.Text = "Araçlar";
                this.calculatorToolStripMenuItem.Text = "Hesap makinesi";
                this.aboutUsToolStripMenuItem.Text = "Hakkımızda";

                // The dashboard captions reuse the menu wording, for example lblEmployeeMaster
                // matching toolStripMenuItem3 and lblExit matching exitToolStripMenuItem.
                this.lblEmployeeMaster.Text = "Çalışan Üstadı";
                this.lblGenerateShift.Text = "Veri aktarımı";
                this.lblDataProcessing.Text = "Veri işleme";
                this.lblDailyReport.Text = "Günlük rapor";
                this.lblLeaveReport.Text = "Rapor bırak";
                this.lblMonthlyReport.Text = "Aylık rapor";
                this.lblExit.Text = "çıkış";
                this.lblTotalPresentClick.Text = "Total Present Emp";
                this.lblTotalEmpClick.Text = "Toplam Çalışan";
                this.lblTotalAbsentClick.Text = "Total Absent Emp";
                this.lblTotalLateClick.Text = "Total Late Emp";
                this.lblChart1.Text = "Department Attendance Chart";
                this.lblMachineOnline.Text = "Bugünün Makine Bağlantı Durumu";
                this.lblMachineOffLine.Text = "Son Makine Bağlantı Durumu";
            }
            else if (Database.language == "Spanish")
            {
                // The Spanish block leaves many menu captions in English but translates most
                // dashboard labels. It is the only block that also sets label8, label9, label12
                // and label14, so after a switch from Spanish to another language those four
                // labels keep whatever text they last had.
                this.Text = "Attendance Managment System";
                this.fileToolStripMenuItem.Text = "Archivo";
                this.machineSetupToolStripMenuItem.Text = "Machine Setup";
                this.companyMasterToolStripMenuItem.Text = "Empresa Master";
                this.BranchMasterToolStripMenuItem.Text = "rama Master";
                this.departmentMasterToolStripMenuItem.Text = "departamento Master";
                this.designationMasterToolStripMenuItem.Text = "Designacion Master";
                this.toolStripMenuItem1.Text = " política del empleado Master";
                this.shiftMasterToolStripMenuItem.Text = "Shift Master";
                this.toolStripMenuItem3.Text = "Empleados Master";
                this.leaveMasterToolStripMenuItem.Text = "Leave Master";
                this.holidayMasterToolStripMenuItem.Text = "vacaciones Master";
                this.hardwareSetupToolStripMenuItem.Text = "Configuración de hardware";
                this.exitToolStripMenuItem.Text = "exit";
                this.transactionToolStripMenuItem.Text = "Transacción";
                this.toolStripMenuItem2.Text = "Dejar entrada de apertura";
                this.toolStripMenuItem4.Text = "aplicaciones de licencia";
                this.generateShiftToolStripMenuItem.Text = "Deje la aplicación";
                this.updateLeaveMasterToolStripMenuItem.Text = "Cambio de turno";
                this.transferLeaveBalanceToolStripMenuItem.Text = "Generate Shift";
                this.manualPunchingToolStripMenuItem.Text = "Shift Roaster";
                this.manualCorrectionsToolStripMenuItem.Text = "Auto Shift Master";
                this.manualPunchToolStripMenuItem.Text = "Golpe manual";
                this.approvalManualPunchToolStripMenuItem.Text = "Approval Manual Punch";
                this.attendanceProcessToolStripMenuItem.Text = "Attendance Process";
                this.dataConverterToolStripMenuItem.Text = "Data Converter";
                this.uploadFromUSBToolStripMenuItem.Text = "Cargar desde USB";
                this.dataTransferToolStripMenuItem1.Text = "Data Transfer";
                this.processToolStripMenuItem.Text = "Nómina de sueldos";
                this.dataTransferToolStripMenuItem.Text = "Pay Setup";
                this.dailyManualProcessToolStripMenuItem.Text = "Monthly Pay Process";
                this.dataTransferFrom4DoorControllerToolStripMenuItem.Text = "Salary Report";
                this.reportsToolStripMenuItem.Text = "Informes";
                this.toolStripMenuItem5.Text = "Master";
                this.dailyReportToolStripMenuItem.Text = "Daily Report";
                this.monthlyReportToolStripMenuItem.Text = "Monthly Report";
                this.toolStripMenuItem6.Text = "Leave Report";
                this.accessControlReportToolStripMenuItem.Text = "Access Control Report";
                this.administrationToolStripMenuItem.Text = "Administración";
                this.userManagerToolStripMenuItem.Text = "User Manager";
                this.changePasswordToolStripMenuItem.Text = "Change Password";
                this.securityPasswordToolStripMenuItem.Text = "SMS and Email Setting";
                this.helpMasterToolStripMenuItem.Text = "Help Master";
                this.utilitiesToolStripMenuItem.Text = "Utilidades";
                this.calculatorToolStripMenuItem.Text = "Calculadora";
                this.aboutUsToolStripMenuItem.Text = "Sobre nosotros";

                this.lblEmployeeMaster.Text = "Empleados Master";
                this.lblGenerateShift.Text = "Transferencia de datos";
                this.lblDataProcessing.Text = "Procesamiento de datos";
                this.lblDailyReport.Text = "Reporte diario";
                this.lblLeaveReport.Text = "Dejar informe";
                this.lblMonthlyReport.Text = "Reporte mensual";
                this.lblExit.Text = "Exit";
                this.lblTotalPresentClick.Text = "Total de empleados presentes";
                this.lblTotalEmpClick.Text = "Empleados Totales";
                this.lblTotalAbsentClick.Text = "Total de empleados ausentes";
                this.lblTotalLateClick.Text = "Total de empleados tardíos";
                this.lblChart1.Text = "Cuadro de asistencia del departamento";
                this.lblMachineOnline.Text = "Departamento sabio Ausente Gráfico";
                this.lblMachineOffLine.Text = "Último estado de conexión de la máquina.";

                // All four labels get the same word; no other branch assigns them, so in every
                // other language they show their designer text.
                this.label8.Text = "detalles";
                this.label9.Text = "detalles";
                this.label12.Text = "detalles";
                this.label14.Text = "detalles";
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread once the accept posted in RunAsConsole finishes. EndAccept
        /// must receive the same IAsyncResult the accept produced; it returns the connected socket,
        /// which replaces any earlier value of m_socWorker, and reading starts on that socket at
        /// once.
        /// </summary>
        public void OnClientConnect(IAsyncResult asyn)
        {
            try
            {
                // If the listener was closed before any device connected, EndAccept throws
                // ObjectDisposedException here and m_socWorker keeps its previous value.
                this.m_socWorker = this.m_socListener.EndAccept(asyn);
                // WaitForData catches only SocketException, so an ObjectDisposedException from
                // posting the first receive on an already closed socket ends up in the first catch
                // below, alongside the closed-listener case.
                this.WaitForData(this.m_socWorker);
            }
            catch (ObjectDisposedException)
            {
                // A closed socket is treated as an ordinary shutdown: the text goes only to an
                // attached debugger through Debugger.Log, at level 0 with category 1, and nothing
                // is shown to the user.
                System.Diagnostics.Debugger.Log(0, "1", "\n OnClientConnection: Socket has been closed\n");
            }
            catch (SocketException ex)
            {
                // A SocketException reaching this point can only come from EndAccept, since
                // WaitForData handles its own; no receive has been started, so nothing is read
                // from this connection.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Posts one asynchronous receive of a single byte on soc and returns at once; the byte
        /// arrives later in OnDataReceived together with the CSocketPacket passed as state. Each
        /// call reads at most one byte, so a record of n characters needs n completed receives, and
        /// the next byte is only read if WaitForData is called again for the same socket.
        /// </summary>
        public void WaitForData(System.Net.Sockets.Socket soc)
        {
            try
            {
                // The delegate is built only on the first call and kept in a field, so every later
                // receive on any socket shares the same target, OnDataReceived.
                if (this.pfnWorkerCallBack == null)
                {
                    this.pfnWorkerCallBack = new AsyncCallback(this.OnDataReceived);
                }
                // A new packet per call keeps each pending receive's buffer apart; reusing one
                // packet would let a fresh receive write into the byte an earlier callback is
                // still reading.
                SampleWelcome.CSocketPacket theSocPkt = new SampleWelcome.CSocketPacket();
                theSocPkt.thisSocket = soc;
                // Offset 0 and a count of dataBuffer.Length, which is 1, fill the single byte, and
                // SocketFlags.None asks for a plain read. theSocPkt travels as the AsyncState and
                // is the callback's only way to learn which socket and buffer this receive used.
                soc.BeginReceive(theSocPkt.dataBuffer, 0, theSocPkt.dataBuffer.Length, SocketFlags.None, this.pfnWorkerCallBack, theSocPkt);
            }
            catch (SocketException ex)
            {
                // When posting the receive fails, for example on a reset connection, the message
                // is shown from whatever thread called WaitForData, and no receive stays pending
                // on soc, so reading from it stops.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
