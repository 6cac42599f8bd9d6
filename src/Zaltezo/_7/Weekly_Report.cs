/*
 * Part of a Windows Forms form class exposing one shared, writable string field.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;
using System.Windows.Forms.DataVisualization.Charting;

namespace Zaltezo._7
{
    public partial class Weekly_Report : Form
    {
        /// <summary>
        /// Static, so every instance shares one value, which starts empty rather than null.
        /// </summary>
        public static  string qry4 = "";

    }
}
