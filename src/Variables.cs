/*
 * Holds run-wide settings and state for the program: a user name, the current CVR string, output
 * format flags, a save path, an import run counter and the last web error details. Each setting is
 * either a private field behind a plain get/set property or a public field, and none is validated.
 * ClearVars resets only the web error fields and leaves all other settings as they are.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CVRConnect
{
    public class Variables
    {

        private string _userName = "";

        private string _currentCvr = "";



        /// <summary>
        /// Defaults to false; GUIOn is the only flag here that starts true.
        /// </summary>
        private bool _savein00000000 = false;

        private bool _guiOn = true;

        #region Items

        private string _savepath = "";

        private bool _quit = false;

         private bool _outputjson = false;

        private bool _outputxml = false;

        private bool _outputcsv = false;





        /// <summary>
        /// Starts at 0, and nothing in this class changes it, so any counting is done by callers.
        /// </summary>
        public int ImportRunNumber = 0;



        /// <summary>
        /// Evaluated once when a Variables object is created. For an executable at C:\App\run.exe
        /// it becomes C:\App\, with the trailing backslash added so file names can be appended
        /// directly.
        /// </summary>
        public string OutputDirectory = Path.GetDirectoryName(Application.ExecutablePath) + @"\";

      
        public string WebErrorText = "";
        public System.Net.WebExceptionStatus WebErrorCode;
        public System.Net.HttpWebResponse WebResponseCode;

        /// <summary>
        /// Defaults to Benchmark and is exposed through Pn with no checks.
        /// </summary>
        private String PN = "Benchmark";
        public string Pn
        {
            get
            {
                return PN;
            }
            set
            {
                PN = value;
            }
        }

        public bool Quit
        {
            get
            {
                return _quit;
            }
            set
            {
                _quit = value;
            }
        }



        public bool OutputCSV
        {
            get
            {
                return _outputcsv;
            }
            set
            {
                _outputcsv = value;
            }
        }

        public bool OutputXML
        {
            get
            {
                return _outputxml;
            }
            set
            {
                _outputxml = value;
            }
        }

        public bool Outputjson
        {
            get
            {
                return _outputjson;
            }
            set
            {
                _outputjson = value;
            }
        }

        public string SavePath
        {
            get
            {
                return _savepath;
            }
            set
            {
                _savepath = value;
            }
        }



        public string CurrentCVR
        {
            get
            {
                return _currentCvr;
            }
            set
            {
                _currentCvr = value;
            }
        }

        public bool SaveIn00000000
        {
            get
            {
                return _savein00000000;
            }
            set
            {
                _savein00000000 = value;
            }
        }


        public bool GUIOn
        {
            get
            {
                return _guiOn;
            }
            set
            {
                _guiOn = value;
            }
        }

        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }
        #endregion

        /// <summary>
        /// Resets the three web error fields together so that status, text and response values from
        /// an earlier failure do not carry over. WebErrorCode goes back to Success, WebErrorText to
        /// empty and WebResponseCode to null.
        /// </summary>
        private void Clear()
        {
            WebErrorCode = System.Net.WebExceptionStatus.Success;
            WebErrorText = "";
            WebResponseCode = null;
        }

        public void ClearVars()
        {
            Clear();
        }
    }
}
