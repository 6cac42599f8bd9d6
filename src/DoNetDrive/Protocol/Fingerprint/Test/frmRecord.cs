// frmRecord: the device tool's record screen, missing from the first commit, which neither holds it nor tells what
// it shows. Its callers open it through GetForm(INMain) (Selmelio_DashBoard.PunchAndMenus.cs:1085; DashBoardZK.PhotoPunches.cs:349) and
// read the static table mTransactionCodeNameList[transaction type][transaction code] for the name of a record's
// code (Selmelio_DashBoard.ControllerRecords.cs:100,268; DashBoardZK.ControllerEvents.cs:755), for types 0-3 only. The table has that shape, one
// entry for every byte code of each of the four types; the names themselves are not in the first commit's files,
// so every entry is empty and the log shows the code alone.
using System;
using System.Windows.Forms;

namespace DoNetDrive.Protocol.Fingerprint.Test
{
    public class frmRecord : Form
    {
        public static string[][] mTransactionCodeNameList = NewCodeNameList();

        private static string[][] NewCodeNameList()
        {
            string[][] list = new string[4][];
            for (int type = 0; type < list.Length; type++)
            {
                list[type] = new string[256];
                for (int code = 0; code < 256; code++)
                {
                    list[type][code] = "";
                }
            }
            return list;
        }

        public frmRecord()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The dashboard opens this screen through GetForm, passing itself as the main window.
        /// </summary>
        public static frmRecord GetForm(INMain main)
        {
            return new frmRecord();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "frmRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmRecord";
            this.ResumeLayout(false);
        }
    }
}
