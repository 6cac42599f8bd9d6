// Stand-in for AutoUpdaterDotNET (AutoUpdater.NET), as Selmelio_DashBoard.ControllerConnections.cs (BeginAutoUpdate,
// AutoUpdater_CheckForUpdateEvent) calls it: Start(url) reads the update XML at the URL on a background thread and
// raises CheckForUpdateEvent with what it found (no update when the file can't be read or holds no newer version
// than the running program); DownloadUpdate(args) fetches the update's file and starts it, and does nothing and
// returns false when there is nothing to download. The window options the program sets are kept and not shown.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Xml;

namespace AutoUpdaterDotNET
{
    public enum Mode
    {
        Normal,
        Forced,
        ForcedDownload
    }

    public delegate void CheckForUpdateEventHandler(UpdateInfoEventArgs args);

    public class UpdateInfoEventArgs : EventArgs
    {
        public bool IsUpdateAvailable { get; set; }

        // The file the XML names for the update.
        public string DownloadURL { get; set; }
    }

    public static class AutoUpdater
    {
        public static Mode UpdateMode = Mode.Normal;
        public static bool ShowSkipButton = true;
        public static bool ShowRemindLaterButton = true;
        public static bool RunUpdateAsAdmin = true;
        public static bool Mandatory;

        public static event CheckForUpdateEventHandler CheckForUpdateEvent;

        /// <summary>
        /// Reads the XML on a background thread. The event is raised on the caller's synchronization context
        /// when it has one (the UI thread), so a handler added right after Start still receives it.
        /// </summary>
        public static void Start(string appCast)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            Assembly entry = Assembly.GetEntryAssembly();
            Version installed = entry != null ? entry.GetName().Version : new Version(0, 0);
            Thread worker = new Thread(() =>
            {
                UpdateInfoEventArgs args = Check(appCast, installed);
                if (context != null)
                {
                    context.Post(state => Raise(args), null);
                }
                else
                {
                    Raise(args);
                }
            });
            worker.IsBackground = true;
            worker.Start();
        }

        private static void Raise(UpdateInfoEventArgs args)
        {
            CheckForUpdateEventHandler handler = CheckForUpdateEvent;
            if (handler != null)
            {
                handler(args);
            }
        }

        private static UpdateInfoEventArgs Check(string appCast, Version installed)
        {
            UpdateInfoEventArgs args = new UpdateInfoEventArgs();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                using (WebClient client = new WebClient())
                {
                    doc.LoadXml(client.DownloadString(appCast));
                }
                XmlNode item = doc.SelectSingleNode("item");
                XmlNode version = item != null ? item.SelectSingleNode("version") : null;
                if (version == null)
                {
                    return args;
                }
                Version offered = new Version(version.InnerText.Trim());
                XmlNode url = item.SelectSingleNode("url");
                args.DownloadURL = url != null ? url.InnerText.Trim() : null;
                args.IsUpdateAvailable = offered > installed && !string.IsNullOrEmpty(args.DownloadURL);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("AutoUpdater: " + appCast + ": " + ex.Message);
                args.IsUpdateAvailable = false;
            }
            return args;
        }

        /// <summary>
        /// Fetches the update's file into the temp folder and starts it. Returns false, doing nothing, when
        /// there is no update or the file can't be fetched or started.
        /// </summary>
        public static bool DownloadUpdate(UpdateInfoEventArgs args)
        {
            if (args == null || !args.IsUpdateAvailable || string.IsNullOrEmpty(args.DownloadURL))
            {
                return false;
            }
            try
            {
                string name = Path.GetFileName(new Uri(args.DownloadURL).LocalPath);
                if (string.IsNullOrEmpty(name))
                {
                    name = "update.exe";
                }
                string file = Path.Combine(Path.GetTempPath(), name);
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(args.DownloadURL, file);
                }
                ProcessStartInfo start = new ProcessStartInfo(file);
                start.UseShellExecute = true;
                if (RunUpdateAsAdmin)
                {
                    start.Verb = "runas";
                }
                Process.Start(start);
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("AutoUpdater: " + ex.Message);
                return false;
            }
        }
    }
}
