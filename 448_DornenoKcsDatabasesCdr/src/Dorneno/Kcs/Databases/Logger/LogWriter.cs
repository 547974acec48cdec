using Migrator.Framework.Loggers;
using System.IO;

namespace Dorneno.Kcs.Databases.Logger
{
    /// <summary>
    /// The logger writer
    /// </summary>
    public class LogWriter : ILogWriter
    {
        /// <summary>
        /// Each write opens the file, appends to it and closes it again. No handle stays open
        /// between writes.
        /// </summary>
        private string logFilePath;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogWriter" /> class.
        /// </summary>
        /// <param name="logFilePath">The log file path.</param>
        public LogWriter(string logFilePath)
        {
            this.logFilePath = logFilePath;
        }

        /// <summary>
        /// Really write to log file.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="args">The args.</param>
        public void Write(string message, params object[] args)
        {
            // Passing true appends to the file, or creates it if it is missing. The writer is
            // closed even if the write throws.
            StreamWriter sw = new StreamWriter(logFilePath, true);
            try
            {
                sw.Write(message, args);
            }
            finally
            {
                sw.Close();
            }
        }

        /// <summary>
        /// Write/log message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="args">The args.</param>
        public void WriteLine(string message, params object[] args)
        {
            StreamWriter sw = new StreamWriter(logFilePath, true);
            try
            {
                // The message is treated as a format string, so braces in it must match args.
                sw.WriteLine(message, args);
            }
            finally
            {
                sw.Close();
            }
        }
    } 
}
