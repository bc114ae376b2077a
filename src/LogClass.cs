/*
 * Appends timestamped lines to a per-user log file in the form's output directory, after the
 * constructor has moved any earlier log aside.
 */
using System;
using System.IO;

// ReSharper disable once CheckNamespace
namespace CVRConnect
{
    public class LogClass
    {
        private static string _logname = "";
        private static DatahubMainForm _formMain;

        /// <summary>
        /// Logname is a separate auto-property; Logger writes to _logname, not to it.
        /// </summary>
        public static string Logname
        {
            get;
            set;
        }

        /// <summary>
        /// Must run before Logger, which needs the static fields it sets. If the copy fails, the
        /// exception is swallowed and the old log is kept and appended to.
        /// </summary>
        public LogClass(DatahubMainForm formMain)
        {
            _formMain = formMain;
            _logname = _formMain.Vars.OutputDirectory + "CVR_" + _formMain.Vars.UserName + ".log";
            
            try
            {
                if (File.Exists(_logname))
                {
                    File.Copy(_logname, _logname + "._lo",true);
                    File.Delete(_logname);
                }
            }
            catch (Exception)
            {
            }
        }

        public static void Logger(string lines)
        {
            // The header is written only when the file is new, e.g. on the first call after the
            // constructor moved the old log.
            bool toHeader = !File.Exists(_logname);
            var streamWriter = new StreamWriter(_logname, true);


            if (toHeader)
            {
                streamWriter.WriteLine("------------------------------------------------");
                streamWriter.WriteLine(" Working directory : {0}", _formMain.Vars.OutputDirectory);
                streamWriter.WriteLine("------------------------------------------------");
            }
            streamWriter.WriteLine("({0})  {1} - {2}", _formMain.Vars.ImportRunNumber, DateTime.Now, lines);
            streamWriter.Close();
        }
    }


}
