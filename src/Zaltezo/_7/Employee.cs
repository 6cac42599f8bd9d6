// Employee: the program's own employee screen, missing from the first commit, which neither holds it nor tells what
// it shows. The dashboards (Selmelio_DashBoard.cs:206; DashBoardZK.LanguageAndNavigation.cs:638; BridelinDashBoardZK.cs:589;
// RealtimeDashBoardZK.StartupAndMenu.cs:434, .LivePunches.cs:714,720; RealtimeDashBoardNepal.StartupAndMenu.cs:335, .LivePunches.cs:769,776;
// SampleWelcome.LoadAndMenus.cs:503,833, .TimersAndHover.cs:1096,1262, .SectionsAndTiles.cs:477) only open it; the CSV import (UploadCSV.cs:306,1234)
// also calls its public button4_Click after saving. This is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class Employee : Form
    {
        public Employee()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called by UploadCSV with (null, null) on a new, unshown instance after an import. What the
        /// button did is not in the first commit's files, so it does nothing here.
        /// </summary>
        public void button4_Click(object sender, EventArgs e)
        {
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Employee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "Employee";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Employee";
            this.ResumeLayout(false);
        }
    }
}
