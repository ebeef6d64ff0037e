/*
 * Writes timestamped lines to a single log file through one lazily created instance. The first
 * read of Instance builds the logger, which opens the file from Utils.GetSafeDownloadPath for
 * overwriting and writes a first line; if that fails, the writer is closed and cleared. Every log
 * method checks the shared writer, flushes after each entry and swallows errors. Logging therefore
 * never throws, and it does nothing once the writer is gone.
 */
using System;
using System.IO;

namespace Setup
{
    public class Logger
    {
        /// <summary>
        /// volatile together with the double check in Instance, so only one logger is constructed
        /// even when threads race on first use.
        /// </summary>
        private static volatile Logger m_Instance = null;
        private static StreamWriter _streamWriter = null;
        private static string _fileName = string.Empty;
        private static object syncAccess = new object();

        private Logger()
        {
            try
            {
                _fileName = Utils.GetSafeDownloadPath("setupLog.log");
                // append is false, so each run starts the file afresh.
                _streamWriter = new StreamWriter(_fileName, false);
                LogMessage("Log Initialized");
            }
            catch
            {
                DisposeLogger();
            }
        }

        public static Logger Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    lock (syncAccess)
                    {
                        if (m_Instance == null)
                        {
                            m_Instance = new Logger();
                        }
                    }
                }
                return m_Instance;
            }
            // Setting null makes the next read construct a logger again, which reopens and
            // truncates the file.
            set { m_Instance = value; }
        }

        public void LogMessage(string msg)
        {
            try
            {
                if (_streamWriter != null)
                {
                    _streamWriter.WriteLine(DateTime.Now.ToShortDateString() + ":" + DateTime.Now.ToLongTimeString() + " : " + msg);
                    _streamWriter.Flush();
                }
            }
            catch
            {
            }
        }

        public void LogMethodParam(string methodName, string parameter, object value)
        {

        }

        public void LogException(Exception ex)
        {
            try
            {
                if (_streamWriter != null)
                {
                    _streamWriter.WriteLine(DateTime.Now.ToShortDateString() + ":" + DateTime.Now.ToLongTimeString() + " : Exception : " + ex.Message);
                    _streamWriter.WriteLine("Method Name :" + ex.StackTrace);
                    _streamWriter.Flush();
                }
            }
            catch
            {
            }
        }

        public void LogError(string strMessage, int ErrorNo)
        {
            try
            {
                if (_streamWriter != null)
                {
                    _streamWriter.WriteLine(DateTime.Now.ToString() + " : " + strMessage + " : ErrorNo: " + ErrorNo);
                    _streamWriter.Flush();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// After this call the instance remains, but every log method does nothing.
        /// </summary>
        public void DisposeLogger()
        {
            if (_streamWriter != null)
            {
                _streamWriter.Close();
                _streamWriter = null;
            }
        }
    }
}
