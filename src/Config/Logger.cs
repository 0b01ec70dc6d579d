/*
 * Writes timestamped, level-tagged lines to one log file per day in a folder under the application
 * data path, through one shared instance. Static fields are initialized in textual order before
 * the instance, so the folder and name prefix are set when the private constructor runs. The
 * constructor creates the folder and the day's file, writes a header to a new file and prunes old
 * logs, then logs its own start. Callers use GetInstance and the two Log overloads, and file
 * errors inside the constructor and WriteLog are caught and dropped.
 */
using System;
using System.IO;

namespace GroupLauncher.Config
{
    public sealed class Logger
    {
        #region Singleton Implementation

        static string _LOGPATH = GetResourceString(578);
        /// <summary>
        /// Retention in days: CheckOldLogs deletes matching logs whose creation time is older than
        /// this.
        /// </summary>
        static int _LOGDAYS = 48;
        static string _LOGFOLDER = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + GetResourceString(1466);
        static string _LOGFILE;
        /// <summary>
        /// Declared after the other static fields so they are already set when the constructor
        /// runs.
        /// </summary>
        private static readonly Logger _instance = new Logger();

        // Provides a reference to the instance
        // of the Logger class
        public static Logger GetInstance
        {
            get { return _instance; }
        }

        private Logger()
        {
            string newLog;
            try
            {
                if (!Directory.Exists(_LOGFOLDER))
                {
                    Directory.CreateDirectory(_LOGFOLDER);
                }
                // Set here rather than statically because it depends on the date through
                // filename(), so the name stays fixed for the life of the process, even across
                // midnight.
                _LOGFILE = _LOGFOLDER + GetResourceString(1186) + filename();
                if (!File.Exists(_LOGFILE))
                {
                    // Old logs are pruned only when a new file is created, not on every start.
                    File.Create(_LOGFILE).Close();
                    newLog = GetResourceString(1192) + _LOGPATH + GetResourceString(1228);
                    File.WriteAllText(_LOGFILE, newLog);

                    // Search logs dir for any logs older than the retention period and deletes them
                    CheckOldLogs();
                }
                // A blank line separates each session's entries.
                File.AppendAllText(_LOGFILE, "\n");
                WriteLog("Logger initialized.", LogLevel.INFO);
            }
            catch { }
        }

        #endregion Singleton Implementation

        #region Public Methods

        public string GetLogsFolder()
        {
            return _LOGFOLDER;
        }

        #endregion Public Methods

        #region Private Methods

        private static string GetResourceString(int id)
        {
            return (string)d.ResourceLookup.no(id);
        }

        private void CheckOldLogs()
        {
            var files = Directory.GetFiles(_LOGFOLDER);
            foreach (var f in files)
            {
                var created = File.GetCreationTime(f);
                var _logFileSelected = Path.GetFileName(f);
                // Each file is tried on its own, so one failed delete does not stop the rest.
                try
                {
                    if (created < DateTime.Now - TimeSpan.FromDays(_LOGDAYS))
                    {
                        // Only names starting with the log prefix plus "Logs_", compared without
                        // regard to case, are deleted, so other files in the folder are left
                        // alone.
                        if (_logFileSelected.StartsWith(_LOGPATH + "Logs_", true, new System.Globalization.CultureInfo("en-US")))
                        {
                            // delete if it is an expired log
                            File.Delete(f);
                        }
                    }
                }
                catch { }
            }
        }

        private string filename()
        {
            var tmp = "";
            try
            {
                var dt = DateTime.Now;
                // Month and day are not zero-padded, giving names of the form prefix, "Logs_",
                // month-day-year, ".txt".
                tmp = _LOGPATH + "Logs_" + dt.Date.Month + "-" + dt.Date.Day + "-" + dt.Date.Year + ".txt";
            }
            catch { }
            return tmp;
        }

        private void WriteLog(string input, LogLevel _level)
        {
            DateTime dt;
            string levelstring, fileoutput;
            try
            {
                // Occurrences of the resource string become real line breaks before writing.
                input = input.Replace(GetResourceString(1418), "\n");
                dt = DateTime.Now;
                levelstring = GetResourceString(1424) + _level.ToString() + GetResourceString(1432);
                fileoutput = GetResourceString(1444) + dt.ToShortDateString() + "@" + dt.ToLongTimeString() + " : ";
                // Opens the file in append mode and closes it after each line, so every call
                // reopens the file.
                TextWriter ftw = new StreamWriter(_LOGFILE, true);
                ftw.WriteLine(fileoutput + levelstring + input);
                ftw.Close();
            }
            catch { }
        }

        /// <summary>
        /// Shorthand that logs at INFO level.
        /// </summary>
        public void Log(string input)
        {
            WriteLog(input, LogLevel.INFO);
        }

        public void Log(string input, LogLevel _level)
        {
            WriteLog(input, _level);
        }

        #endregion Private Methods
    }
}
