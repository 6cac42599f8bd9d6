namespace Zaltezo._7
{
    public class GlobalVariable
    {
        /// <summary>
        /// Static, so shared process-wide; stays null until some code assigns it.
        /// </summary>
        public static string ReportName;
        public static string pagename;
        public static string fromtime;
        public static string endtime;
        

        public GlobalVariable()
        {
           

        }
        /// <summary>
        /// Starts as the string "0", unlike the null fields above.
        /// </summary>
        public static string stats = "0";


    }
}
