// ToolLanguage: the device tool's language loader, missing from the first commit. Its one caller
// (Selmelio_DashBoard.LoadAndCounters.cs:97, in Load) runs ToolLanguage.LoadLanguage("English.xml") and reads nothing back.
// It loads that file as the program's other screens load theirs (Language\<file> beside the program, read into a
// DataSet); a missing or unreadable file leaves nothing loaded, as those screens do.
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml;

namespace DoNetDrive.Protocol.Fingerprint.Test
{
    public static class ToolLanguage
    {
        private static DataSet mLanguage = new DataSet();

        public static void LoadLanguage(string fileName)
        {
            DataSet ds = new DataSet();
            try
            {
                string path = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "Language", fileName);
                XmlTextReader reader = new XmlTextReader(path);
                reader.XmlResolver = null;
                ds.ReadXml(reader);
                reader.Close();
            }
            catch (Exception)
            {
            }
            mLanguage = ds;
        }
    }
}
