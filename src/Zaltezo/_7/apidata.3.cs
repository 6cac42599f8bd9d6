using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Net.Http;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class ApiData : Form
    {
        // Shared once, not per class instance
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Plain data holder for one punch record; every field except Id is kept as text, so dates
        /// and device ids arrive unparsed.
        /// </summary>
        public class Employee
        {
            public int Id { get; set; }
            public string EmployeeCode { get; set; }
            public string EnrollmentId { get; set; }
            /// <summary>
            /// Stored as a string, so any date format or ordering is up to whoever fills and reads
            /// it.
            /// </summary>
            public string PunchDateAndTime { get; set; }
            public string DevicesId { get; set; }
            public string SystemDate { get; set; }
        }
    }
}
