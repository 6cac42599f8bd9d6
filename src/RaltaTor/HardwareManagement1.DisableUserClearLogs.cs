/*
 * Disables the users checked in the grid on the connected attendance device, and clears the
 * device's stored logs after the user confirms. Each click handler shows a wait form and then
 * compares the machine type text against fixed lists of model names. Each matching list sends the
 * work to one device family's routine, either per checked grid row or as a single call. The lists
 * are tested one after another with separate ifs, so a model name found in two lists runs both
 * branches. A static helper turns a zero-based index into a Door8800 transaction database type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaltaTor;
using System.IO.Ports;
using System.Data.SqlTypes;
using AxFP_CLOCKLib;
using MySql.Data.MySqlClient;

using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;
using DataSet = System.Data.DataSet;
using DateTime = System.DateTime;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using TextBox = System.Windows.Forms.TextBox;
using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;
using Label = System.Windows.Forms.Label;
using Panel = System.Windows.Forms.Panel;
using RadioButton = System.Windows.Forms.RadioButton;
using Timer = System.Windows.Forms.Timer;
using TabControl = System.Windows.Forms.TabControl;
using System.Data.OleDb;
using System.Threading;
using DoNetDrive.Protocol.Fingerprint.Test;
using SuperSocket.SocketBase.Config;
using System.Data.SqlClient;
using MySqlX.XDevAPI.Relational;
using Microsoft.Reporting.WinForms;

namespace RaltaTor
{
    public partial class HardwareManagement1 : frmNodeForm
    {
        private void cmdDisableUser_Click(object sender, EventArgs e)
        {
            Zaltezo._7.WaitForm ds = new Zaltezo._7.WaitForm();
            ds.Show();
            // Model matching is exact and case-sensitive. Only the comparisons that call Trim()
            // tolerate surrounding spaces in the machine type text.
            if (txtmachinetype.Text == "RF-Series" || txtmachinetype.Text == "Pro1800+" || txtmachinetype.Text == "T52F Pro" || txtmachinetype.Text == "Pro1400+" || txtmachinetype.Text == "Pro 1900T" || txtmachinetype.Text == "Pro 1900" || txtmachinetype.Text == "PRO 1500" || txtmachinetype.Text == "PRO 2 K")
            {
                // This family receives only the constant 0 from here, with no per-row user values
                // taken from the grid.
                EnableDisable_User_Fcard(0);
            }
            if (txtmachinetype.Text == "Finger+ Face Device(P)" || txtmachinetype.Text == "AMF 1100+" || txtmachinetype.Text == "AMF 30" || txtmachinetype.Text == "AMF 23" || txtmachinetype.Text == "AMF T52F+" || txtmachinetype.Text == "AMF T52F" || txtmachinetype.Text == "AMF 1001" || txtmachinetype.Text == "AMF 1100" || txtmachinetype.Text == "AMF 1400" || txtmachinetype.Text == "AMF 1700" || txtmachinetype.Text == "AMF 1800" || txtmachinetype.Text == "AMF 1400T" || txtmachinetype.Text == "AMF 50" || txtmachinetype.Text == "AMF 40" || txtmachinetype.Text == "AMF 22" || txtmachinetype.Text == "AMF 800")
            {
                // RowCount - 1 leaves out the last grid row, which is the new-row placeholder when
                // the grid allows adding rows. With 4 rows shown, g_i runs over 0 to 2.
                for (int g_i = 0; g_i < dataGridView1.RowCount - 1; g_i++)
                {
                    // Cell 1 holds the row's check state, compared as the text "TRUE" in any case.
                    // The cell value must be non-null because ToString() is called on it directly.
                    if (dataGridView1.Rows[g_i].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {

                        // Cells 2 and 5 are parsed as integers and passed with a final 0 to
                        // FK_EnableUser on the shared comm handle. Int32.Parse throws on empty or
                        // non-numeric text, which ends the handler with the wait form still shown.
                        int nRet = Zaltezo._7.DashBoardZK.FK_EnableUser(Zaltezo._7.DashBoardZK.gnCommHandleIndex, Int32.Parse(dataGridView1.Rows[g_i].Cells[2].Value.ToString()), Int32.Parse(dataGridView1.Rows[g_i].Cells[5].Value.ToString()), 0);
                        // Each checked row overwrites the label, so only the last checked row's
                        // result remains. If row 0 succeeds and row 3 fails, the label ends as
                        // "Failed to Disable user".
                        if (nRet == 1) lblMessage.Text = "User Disable successfully";
                        else lblMessage.Text = "Failed to Disable user";
                    }

                }
            }
            // "TF2001" is listed here for disabling. In the clear handler it matches only the
            // ST-series block, not the RP-Series block.
            if (txtmachinetype.Text == "RP-Series" || txtmachinetype.Text == "TF2001" || txtmachinetype.Text == "T52F+K3" || txtmachinetype.Text == "T71F" || txtmachinetype.Text == "PRO 1400" || txtmachinetype.Text == "PRO 1400T" || txtmachinetype.Text == "T52 F(Wifi)" || txtmachinetype.Text == "T52F +(Wifi)" || txtmachinetype.Text == "RS 9" || txtmachinetype.Text == "RS 20 New(Wifi)" || txtmachinetype.Text == "T401F+ (Wifi)" || txtmachinetype.Text == "PRO 1700" || txtmachinetype.Text == "PRO 1800" || txtmachinetype.Text == "T401F (New)" || txtmachinetype.Text == "RS20+" || txtmachinetype.Text == "C101(NRT) WIFI" || txtmachinetype.Text == "T62 F" || txtmachinetype.Text == "T61 F" || txtmachinetype.Text == "Pro1100+" || txtmachinetype.Text == "T401F +" || txtmachinetype.Text == "N-620")
            {
                for (int g_i = 0; g_i < dataGridView1.RowCount - 1; g_i++)
                {
                    if (dataGridView1.Rows[g_i].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {

                        int nRet = Zaltezo._7.DashBoardZK.FK_EnableUser(Zaltezo._7.DashBoardZK.gnCommHandleIndex, Int32.Parse(dataGridView1.Rows[g_i].Cells[2].Value.ToString()), Int32.Parse(dataGridView1.Rows[g_i].Cells[5].Value.ToString()), 0);
                        if (nRet == 1) lblMessage.Text = "User Disable successfully";
                        else lblMessage.Text = "Failed to Disable user";
                    }

                }
            }

            if (txtmachinetype.Text == "B-500" || txtmachinetype.Text == "B-520" || txtmachinetype.Text == "K 30")
            {
                for (int g_i = 0; g_i < dataGridView1.RowCount - 1; g_i++)
                {
                    if (dataGridView1.Rows[g_i].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {

                        // The false flag requests disabling, with the same cell 2 and cell 5
                        // values parsed as integers. No message is set here, so any reporting is
                        // left to SetUserEnableB500B520.
                        SetUserEnableB500B520(false, Int32.Parse(dataGridView1.Rows[g_i].Cells[2].Value.ToString()), Int32.Parse(dataGridView1.Rows[g_i].Cells[5].Value.ToString()));

                    }

                }
            }

            if (txtmachinetype.Text == "RB-Series" || txtmachinetype.Text == "RS 70" || txtmachinetype.Text == "T304F+" || txtmachinetype.Text == "Pro 1400F" || txtmachinetype.Text == "Pro 1100F" || txtmachinetype.Text == "RS910" || txtmachinetype.Text == "T501F Mini" || txtmachinetype.Text == "Finger+ Face Device(S)" || txtmachinetype.Text.Trim() == "AMF 24" || txtmachinetype.Text == "生物识别考勤系统" || txtmachinetype.Text == "生物識別考勤系統" || txtmachinetype.Text == "Biometric Attendnace System" || txtmachinetype.Text.Trim() == "AMF 23+" || txtmachinetype.Text.Trim() == "AMF 60" || txtmachinetype.Text.Trim() == "AMF 1100 Mini" || txtmachinetype.Text == "RS 70F" || txtmachinetype.Text == "T 28F" || txtmachinetype.Text.Trim() == "EN-Finger" || txtmachinetype.Text.Trim() == "EN-Face/Finger" || txtmachinetype.Text == "T304-Mini" || txtmachinetype.Text == "RS9W" || txtmachinetype.Text == "RS9N" || txtmachinetype.Text == "AMF 700" || txtmachinetype.Text == "T302" || txtmachinetype.Text == "T304" || txtmachinetype.Text == "RS850" || txtmachinetype.Text == "T401 Old" || txtmachinetype.Text == "T501F" || txtmachinetype.Text == "RS850F+" || txtmachinetype.Text == "T6" || txtmachinetype.Text == "T11" || txtmachinetype.Text == "T52F (Old)")
            {
                for (int g_i = 0; g_i < dataGridView1.RowCount - 1; g_i++)
                {
                    if (dataGridView1.Rows[g_i].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {

                        // Same per-row call pattern as the B-500 family, routed to SetUserEnableSB
                        // with false.
                        SetUserEnableSB(false, Int32.Parse(dataGridView1.Rows[g_i].Cells[2].Value.ToString()), Int32.Parse(dataGridView1.Rows[g_i].Cells[5].Value.ToString()));
                    }
                }
            }
            if (txtmachinetype.Text.Trim() == "RT-Series" || txtmachinetype.Text == "Finger Device(T)" || txtmachinetype.Text.Trim() == "AMF 70" || txtmachinetype.Text.Trim() == "AMF 20" || txtmachinetype.Text.Trim() == "S02 Controler(T)" || txtmachinetype.Text.Trim() == "S04 Controler(T)" || txtmachinetype.Text.Trim() == "T52" || txtmachinetype.Text.Trim() == "T16" || txtmachinetype.Text.Trim() == "T28-Old" || txtmachinetype.Text.Trim() == "T62" || txtmachinetype.Text.Trim() == "T61" || txtmachinetype.Text.Trim() == "RS20 Old" || txtmachinetype.Text.Trim() == "RS70 Old" || txtmachinetype.Text.Trim() == "RS10 Old" || txtmachinetype.Text.Trim() == "T61N" || txtmachinetype.Text.Trim() == "C121" || txtmachinetype.Text.Trim() == "C101W" || txtmachinetype.Text.Trim() == "T60" || txtmachinetype.Text.Trim() == "T60")
            {
                if (rdcloud.Checked)
                {

                }
                else
                    for (int g_i = 0; g_i < dataGridView1.RowCount - 1; g_i++)
                    {
                        if (dataGridView1.Rows[g_i].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                        {

                            // The per-row disable for this family runs only when rdcloud is not
                            // checked.
                            SetUserEnableTH(false, Int32.Parse(dataGridView1.Rows[g_i].Cells[2].Value.ToString()), Int32.Parse(dataGridView1.Rows[g_i].Cells[5].Value.ToString()));
                        }
                    }
            }
            ds.Hide();
        }
        /// <summary>
        /// Adds 1 to the index and then matches it, so index 0 gives OnCardTransaction (the
        /// default), 1 gives OnDoorSensorTransaction, and 2 gives OnSystemTransaction. Any other
        /// value, including negatives, falls back to OnCardTransaction.
        /// </summary>
        private static DoNetDrive.Protocol.Door.Door8800.Transaction.e_TransactionDatabaseType Get_TransactionDatabaseType(int type)
        {
            type += 1;//index+1
            DoNetDrive.Protocol.Door.Door8800.Transaction.e_TransactionDatabaseType transactionDatabaseType = DoNetDrive.Protocol.Door.Door8800.Transaction.e_TransactionDatabaseType.OnCardTransaction;
            if (type == 2) transactionDatabaseType = DoNetDrive.Protocol.Door.Door8800.Transaction.e_TransactionDatabaseType.OnDoorSensorTransaction;
            if (type == 3) transactionDatabaseType = DoNetDrive.Protocol.Door.Door8800.Transaction.e_TransactionDatabaseType.OnSystemTransaction;

            return transactionDatabaseType;
        }
        private void cmdEmptyEnrollData_Click(object sender, EventArgs e)
        {

            // Only Yes goes on to the clearing steps below; No and Cancel both return here.
            DialogResult dialogResult = MessageBox.Show("Are you confirm to delete", "Message", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
            if (dialogResult == DialogResult.Yes)
            {

            }
            else
            {
                return;
            }
            // The wait form is shown only after the user confirms, so a declined prompt never
            // opens it.
            Zaltezo._7.WaitForm getdata = new Zaltezo._7.WaitForm();
            getdata.Show();
            if (txtmachinetype.Text == "RF-Series" || txtmachinetype.Text == "Pro1800+" || txtmachinetype.Text == "T52F Pro" || txtmachinetype.Text == "Pro1400+" || txtmachinetype.Text == "Pro 1900T" || txtmachinetype.Text == "Pro 1900" || txtmachinetype.Text == "PRO 1500" || txtmachinetype.Text == "PRO 2 K")
            {

                // The trimmed machine-number text goes to getkey1. The result is both the argument
                // for the empty-database command and the object whose completion event is hooked
                // below.
                var GCmd = getkey1(cbomno.Text.Trim());

                DoNetDrive.Protocol.Door.Door8800.Transaction.TransactionDatabaseEmpty Reg = new DoNetDrive.Protocol.Door.Door8800.Transaction.TransactionDatabaseEmpty(GCmd);
                // The TransactionDatabaseEmpty command is handed to jq. The success text two lines
                // below is set as soon as AddCommand returns, not from the completion handler.
                jq.AddCommand(Reg);

                GCmd.CommandCompleteEvent += (sdr, cmde) =>
                {

                };
                lblMessage.Text = "All Log Clear Successfully";
            }

            if (txtmachinetype.Text == "B-500" || txtmachinetype.Text == "B-520" || txtmachinetype.Text == "K 30")
            {
                int er = 0;

                // Clearing goes through a static SyFunctions helper that takes no machine number
                // or comm handle from this form. The label reports success after the call whatever
                // value er receives.
                er = Zaltezo._7.SyFunctions.CmdClearAllDailyEntry();

                lblMessage.Text = "All Log Clear Successfully";
            }

            if (txtmachinetype.Text == "RB-Series" || txtmachinetype.Text == "RS 70" || txtmachinetype.Text == "T304F+" || txtmachinetype.Text == "Pro 1400F" || txtmachinetype.Text == "Pro 1100F" || txtmachinetype.Text == "RS910" || txtmachinetype.Text == "T501F Mini" || txtmachinetype.Text == "Finger+ Face Device(S)" || txtmachinetype.Text.Trim() == "AMF 24" || txtmachinetype.Text == "生物识别考勤系统" || txtmachinetype.Text == "生物識別考勤系統" || txtmachinetype.Text == "Biometric Attendnace System" || txtmachinetype.Text.Trim() == "AMF 23+" || txtmachinetype.Text.Trim() == "AMF 60" || txtmachinetype.Text.Trim() == "AMF 1100 Mini" || txtmachinetype.Text == "RS 70F" || txtmachinetype.Text == "T 28F" || txtmachinetype.Text.Trim() == "EN-Finger" || txtmachinetype.Text.Trim() == "EN-Face/Finger" || txtmachinetype.Text == "T304-Mini" || txtmachinetype.Text == "RS9W" || txtmachinetype.Text == "RS9N" || txtmachinetype.Text == "AMF 700" || txtmachinetype.Text == "T302" || txtmachinetype.Text == "T304" || txtmachinetype.Text == "RS850" || txtmachinetype.Text == "T401 Old" || txtmachinetype.Text == "T501F" || txtmachinetype.Text == "RS850F+" || txtmachinetype.Text == "T6" || txtmachinetype.Text == "T11" || txtmachinetype.Text == "T52F (Old)")
            {

                EmptyEnrollDataSb();

            }

            if (txtmachinetype.Text == "TSG")
            {

                // "TSG" is matched only in this handler. It has no branch in the disable handler.
                EmptyEnrollDataTSG();
            }
            if (txtmachinetype.Text.Trim() == "RT-Series" || txtmachinetype.Text == "Finger Device(T)" || txtmachinetype.Text.Trim() == "AMF 70" || txtmachinetype.Text.Trim() == "AMF 20" || txtmachinetype.Text.Trim() == "S02 Controler(T)" || txtmachinetype.Text.Trim() == "S04 Controler(T)" || txtmachinetype.Text.Trim() == "T52" || txtmachinetype.Text.Trim() == "T16" || txtmachinetype.Text.Trim() == "T28-Old" || txtmachinetype.Text.Trim() == "T62" || txtmachinetype.Text.Trim() == "T61" || txtmachinetype.Text.Trim() == "RS20 Old" || txtmachinetype.Text.Trim() == "RS70 Old" || txtmachinetype.Text.Trim() == "RS10 Old" || txtmachinetype.Text.Trim() == "T61N" || txtmachinetype.Text.Trim() == "C121" || txtmachinetype.Text.Trim() == "C101W" || txtmachinetype.Text.Trim() == "T60" || txtmachinetype.Text.Trim() == "T60")
            {
                if (rdcloud.Checked)
                {
                    // In cloud mode the device is addressed by the serial text in label8 rather
                    // than by the machine number.
                    string devicesn = label8.Text.Trim();
                    WebSocketLoader.cleanlog(devicesn);
                    // Blocks the UI thread for 4000 ms after cleanlog before the success text is
                    // set.
                    System.Threading.Thread.Sleep(4000);
                    lblMessage.Text = "All Log Clear Successfully";
                }
                else
                {
                    // The machine number is parsed from the combo box text. A non-numeric value
                    // throws FormatException before the message box appears.
                    fpclock.EmptyGeneralLogData(Int32.Parse(cbomno.Text.Trim()));
                    System.Windows.Forms.MessageBox.Show("Log Clear Successfully");
                }
            }
            if (txtmachinetype.Text == "TF2001" || txtmachinetype.Text == "ST-00401F" || txtmachinetype.Text == "ST-0052F" || txtmachinetype.Text == "ST-0052F+" || txtmachinetype.Text == "ST-0061F" || txtmachinetype.Text == "pro ST-10001" || txtmachinetype.Text == "pro ST-11000" || txtmachinetype.Text == "pro ST-14000" || txtmachinetype.Text == "pro ST-17000" || txtmachinetype.Text == "pro ST-18000" || txtmachinetype.Text == "ST-14000T")
            {
                lblMessage.Text = "Working...";
                // Pumps pending messages so "Working..." paints before the blocking device calls
                // that follow.
                Application.DoEvents();

                int ret1 = Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 0);
                // The device is disabled before its log is emptied. Any result other than 1 leaves
                // the handler here, so the re-enable call and getdata.Hide() at the end do not
                // run.
                if (ret1 != 1) return;//  Disable the device

                ret1 = Zaltezo._7.DashBoardZK.FK_EmptyGeneralLogData(Zaltezo._7.DashBoardZK.gnCommHandleIndex);

                // On failure, DashBoardZK.ReturnResultPrint turns the numeric result into the
                // label text.
                if (ret1 == 1) lblMessage.Text = "Log Clear Successfully ";
                else lblMessage.Text = Zaltezo._7.DashBoardZK.ReturnResultPrint(ret1);
                // Re-enabling runs whether or not the clear succeeded, as long as the disable call
                // returned 1.
                Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 1);//  Enable the device

            }
            if (txtmachinetype.Text == "Finger+ Face Device(P)" || txtmachinetype.Text == "AMF 1100+" || txtmachinetype.Text == "AMF 30" || txtmachinetype.Text == "AMF 23" || txtmachinetype.Text == "AMF T52F+" || txtmachinetype.Text == "AMF T52F" || txtmachinetype.Text == "AMF 1001" || txtmachinetype.Text == "AMF 1100" || txtmachinetype.Text == "AMF 1400" || txtmachinetype.Text == "AMF 1700" || txtmachinetype.Text == "AMF 1800" || txtmachinetype.Text == "AMF 1400T" || txtmachinetype.Text == "AMF 50" || txtmachinetype.Text == "AMF 40" || txtmachinetype.Text == "AMF 22" || txtmachinetype.Text == "AMF 800")
            {
                // The button stays greyed out while the calls run. It is re-enabled on both the
                // "No Device" return and the normal path.
                cmdEmptyEnrollData.Enabled = false;
                lblMessage.Text = "Working...";
                int ret1 = Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 0);
                if (ret1 != 1)
                {
                    lblMessage.Text = "No Device";
                    cmdEmptyEnrollData.Enabled = true;
                    return;
                }
                // The general log result is overwritten on the next line. As a result, the label
                // shows only the outcome of FK_EmptySuperLogData. For example, a general log
                // failure followed by a super log success still prints the success result.
                ret1 = Zaltezo._7.DashBoardZK.FK_EmptyGeneralLogData(Zaltezo._7.DashBoardZK.gnCommHandleIndex);
                ret1 = Zaltezo._7.DashBoardZK.FK_EmptySuperLogData(Zaltezo._7.DashBoardZK.gnCommHandleIndex);
                // This is the form's own ReturnResultPrint, not the DashBoardZK one used in the
                // ST-series block.
                lblMessage.Text = ReturnResultPrint(ret1);
                // Re-enabling the device runs regardless of either clear result.
                ret1 = Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 1);
                cmdEmptyEnrollData.Enabled = true;
            }
            // This block runs the same disable, clear both logs, report and re-enable sequence as
            // the AMF block, but for the RP-Series model list.
            if (txtmachinetype.Text == "RP-Series" || txtmachinetype.Text == "T52F+K3" || txtmachinetype.Text == "T71F" || txtmachinetype.Text == "PRO 1400" || txtmachinetype.Text == "PRO 1400T" || txtmachinetype.Text == "T52 F(Wifi)" || txtmachinetype.Text == "T52F +(Wifi)" || txtmachinetype.Text == "RS 9" || txtmachinetype.Text == "RS 20 New(Wifi)" || txtmachinetype.Text == "T401F+ (Wifi)" || txtmachinetype.Text == "PRO 1700" || txtmachinetype.Text == "PRO 1800" || txtmachinetype.Text == "T401F (New)" || txtmachinetype.Text == "RS20+" || txtmachinetype.Text == "C101(NRT) WIFI" || txtmachinetype.Text == "T62 F" || txtmachinetype.Text == "T61 F" || txtmachinetype.Text == "Pro1100+" || txtmachinetype.Text == "T401F +" || txtmachinetype.Text == "N-620")
            {
                cmdEmptyEnrollData.Enabled = false;
                lblMessage.Text = "Working...";
                int ret1 = Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 0);
                if (ret1 != 1)
                {
                    lblMessage.Text = "No Device";
                    cmdEmptyEnrollData.Enabled = true;
                    return;
                }
                ret1 = Zaltezo._7.DashBoardZK.FK_EmptyGeneralLogData(Zaltezo._7.DashBoardZK.gnCommHandleIndex);
                ret1 = Zaltezo._7.DashBoardZK.FK_EmptySuperLogData(Zaltezo._7.DashBoardZK.gnCommHandleIndex);
                lblMessage.Text = ReturnResultPrint(ret1);
                ret1 = Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 1);
                cmdEmptyEnrollData.Enabled = true;
            }
            // Reached only when no early return fired. It hides the wait form shown after
            // confirmation.
            getdata.Hide();

        }
    }
}
