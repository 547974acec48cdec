using Migrator.Framework;
using System;
using System.Diagnostics;
using System.Globalization;

namespace Dorneno.Kcs.Databases.Logger
{
    /// <summary>
    /// The database logger, it will log the failed database scripts and log all database scripts.
    /// </summary>
    public class DatabaseLogger : ILogger
    {
        #region Private Members

        /// <summary>
        /// Each LogWriter may be null. Every write below checks for null first, so either log can
        /// be left out.
        /// </summary>
        private LogWriter fullDbScriptLog;
        private LogWriter failedDbScriptLog;
        private bool enabledFullLog;

        /// <summary>
        /// Holds the most recent traced SQL so that Warn can write the statement that failed next
        /// to the error.
        /// </summary>
        private string lastLogInfo;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseLogger" /> class.
        /// </summary>
        /// <param name="failedDBScriptLog">The failed database script log.</param>
        /// <param name="fullDBScriptLog">The full database script log.</param>
        /// <param name="enabledFullLog">if set to <c>true</c> [enabled full log].</param>
        public DatabaseLogger(LogWriter failedDBScriptLog, LogWriter fullDBScriptLog, bool enabledFullLog)
        {
            this.failedDbScriptLog = failedDBScriptLog;
            this.fullDbScriptLog = fullDBScriptLog;

            // When this is false, only failures are written, and they go to the failed-script log.
            this.enabledFullLog = enabledFullLog;
        }
        #endregion

        #region ILogger Members

        /// <summary>
        /// The Database change event start.
        /// </summary>
        /// <param name="sql">The SQL.</param>
        public void ApplyingDBChange(string sql)
        {
        }

        /// <summary>
        /// The Database change event got exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="ex">The ex.</param>
        public void Exception(string message, Exception ex)
        {
        }

        /// <summary>
        /// The Database change event got exception.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <param name="migrationName">Name of the migration.</param>
        /// <param name="ex">The ex.</param>
        public void Exception(long version, string migrationName, Exception ex)
        {
        }

        /// <summary>
        /// The Database change event finished.
        /// </summary>
        /// <param name="currentVersion">The current version list.</param>
        /// <param name="finalVersion">The final version.</param>
        public void Finished(System.Collections.Generic.List<long> currentVersion, long finalVersion)
        {
        }

        /// <summary>
        /// The Database change event output log info.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        public void Log(string format, params object[] args)
        {
        }

        /// <summary>
        /// The Database change event, migrate down.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <param name="migrationName">Name of the migration.</param>
        public void MigrateDown(long version, string migrationName)
        {
        }

        /// <summary>
        /// The Database change event, migrate up.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <param name="migrationName">Name of the migration.</param>
        public void MigrateUp(long version, string migrationName)
        {
        }

        /// <summary>
        /// The Database change event, roll back.
        /// </summary>
        /// <param name="originalVersion">The original version.</param>
        public void RollingBack(long originalVersion)
        {
        }

        /// <summary>
        /// The Database change event, skip the version.
        /// </summary>
        /// <param name="version">The version.</param>
        public void Skipping(long version)
        {
        }

        /// <summary>
        /// The Database change event started.
        /// </summary>
        /// <param name="currentVersion">The current version list.</param>
        /// <param name="finalVersion">The final version.</param>
        public void Started(System.Collections.Generic.List<long> currentVersion, long finalVersion)
        {
        }

        /// <summary>
        /// The Database change event really in process.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        public void Trace(string format, params object[] args)
        {

            // Formatting uses the invariant culture, so numbers and dates in the SQL text do not
            // depend on the machine's locale.
            lastLogInfo = FormatInfo(format, args);
            if (enabledFullLog && fullDbScriptLog != null)
            {
                fullDbScriptLog.WriteLine("{0}", DateTimeStamp + ">> " + lastLogInfo);
            }
        }

        /// <summary>
        /// The Database change event caused warnning.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        // keep logging : If there is exception in the process of scripts.
        public void Warn(string format, params object[] args)
        {
            // The timestamp is taken once for the error line, and the SQL line gets its own call,
            // so the two times can differ by a second.
            string msgInfo = DateTimeStamp + ">> ERROR:>> " + FormatInfo(format, args);

            if (failedDbScriptLog != null)
            {
                // Each failure entry is four lines: the SQL, the error, a separator, and a blank
                // line. Entries appear in the order they were written.
                failedDbScriptLog.WriteLine("{0}", DateTimeStamp + ">> SQL:>> " + lastLogInfo);
                failedDbScriptLog.WriteLine("{0}", msgInfo);
                failedDbScriptLog.WriteLine("========================================");
                failedDbScriptLog.WriteLine("");
            }

            // The error also goes to the full log, but the SQL does not, because Trace has already
            // written it there.
            if (enabledFullLog && fullDbScriptLog != null)
            {
                fullDbScriptLog.WriteLine("{0}", msgInfo);
            }
        }


        private string DateTimeStamp
        {
            // A fixed invariant format keeps the logs sortable, for example "2019-04-16 16:05:00".
            get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Formats the info to string.
        /// </summary>
        /// <param name="format">The format info.</param>
        /// <param name="args">The args.</param>
        /// <returns>Answer</returns>
        private string FormatInfo(string format, params object[] args)
        {
            // Throws FormatException if the text contains braces that do not match args, which can
            // happen with raw SQL passed as the format string.
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        #endregion
    }
}
