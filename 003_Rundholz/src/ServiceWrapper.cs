/*
 * Holds an external program's name, executable path and argument string, and launches that program
 * on request. StartProcess reads the fields when it is called, so values set through the setters
 * before the call take effect.
 */
using System.IO;
using System.Diagnostics;

namespace Rundholz
{
    public class ServiceWrapper
    {
		#region Variablen

		private string _ProcessName;
		private string _ExecuteablePathAndName;
        private string _ProcessArguments;

        #endregion

        #region Properties

        public string ProcessName
        {
            get { return _ProcessName; }
            set { _ProcessName = value; }
        }

        public string ExecuteablePathAndName
        {
            get { return _ExecuteablePathAndName; }
            set { _ExecuteablePathAndName = value; }
        }

        public string ProcessArguments
        {
            get { return _ProcessArguments; }
            set { _ProcessArguments = value; }
        }

        #endregion

        #region Konstruktor

        public ServiceWrapper(
            string pProcessName,
            string pExecuteablePathAndName,
            string pProcessArguments)
        {
            _ProcessName = pProcessName;
            _ExecuteablePathAndName = pExecuteablePathAndName;
            _ProcessArguments = pProcessArguments;
        }

        #endregion

        #region Methoden

        public bool StartProcess()
        {
            // Returns false without starting anything when the path does not name an existing
            // file; a directory path also fails here.
            if (File.Exists(_ExecuteablePathAndName))
            {
                ProcessStartInfo processInfo = new ProcessStartInfo();
                // Runs the program from its own folder; FileName is rebuilt from that folder and
                // the file name, e.g. "C:\tools\x.exe" stays "C:\tools\x.exe".
                processInfo.WorkingDirectory = 
                    new FileInfo(_ExecuteablePathAndName).Directory.FullName;
                processInfo.FileName =
                    processInfo.WorkingDirectory + "\\" +
                    new FileInfo(_ExecuteablePathAndName).Name;
                processInfo.Arguments = _ProcessArguments;
                // The process is not awaited or kept, so true only means it was launched;
                // exceptions from Process.Start reach the caller.
                Process.Start(processInfo);
                return true;
            }
            else { return false; }
        }

        #endregion
    }
}
