/*
 * Appends log text to a single file path. Each call opens a StreamWriter in append mode and closes
 * it in finally, so no file handle is kept between calls and the file is created if absent.
 */
using System.IO;
using Migrator.Framework.Loggers;

namespace Dorneno.Kcs.Databases.Logger
{
    public class LogWriter: ILogWriter
    {
        string logFilePath;
        public LogWriter(string logFilePath)
        {
            this.logFilePath = logFilePath;
        }
        #region Send log to file
        public void Write(string message, params object[] args)
        {
            StreamWriter sw = new StreamWriter(logFilePath, true);
            try
            {
                // message is treated as a composite format string filled from args.
                sw.Write(message, args);
            }
            finally
            {
                sw.Close();
            }
        }

        public void WriteLine(string message, params object[] args)
        {
            StreamWriter sw = new StreamWriter(logFilePath, true);
            try
            {
                sw.WriteLine(message, args);
            }
            finally
            {
                sw.Close();
            }
        }
        #endregion
    }
}
