/*
 * Implements the migrator's ILogger on top of two LogWriter files. Trace remembers each message
 * and, when full logging is on, appends it with a timestamp to the full log. Warn appends the last
 * traced message plus the warning to the failed log and, if enabled, the warning to the full log.
 * The other ILogger members have empty bodies, and a null writer simply has its output skipped.
 */
using System;
using System.Collections.Generic;
using Migrator.Framework;
using System.Globalization;

namespace Dorneno.Kcs.Databases.Logger
{
    public class DatabaseLogger : ILogger
    {
        LogWriter fullDbScriptLog;
        LogWriter failedDbScriptLog;
        bool enabledFullLog;
        /// <summary>
        /// Holds the most recent Trace text so that Warn can pair a warning with the statement
        /// traced just before it. It stays null until Trace is first called, and in that case Warn
        /// writes an empty SQL part.
        /// </summary>
        string lastLogInfo;
        public DatabaseLogger(LogWriter failedDBScriptLog, LogWriter fullDBScriptLog, bool enabledFullLog)
        {
            failedDbScriptLog = failedDBScriptLog;
            fullDbScriptLog = fullDBScriptLog;
            this.enabledFullLog = enabledFullLog;
        }
        /// <summary>
        /// Gives local time in a fixed invariant format and is recomputed on each read, so the two
        /// stamps written by one Warn call can differ.
        /// </summary>
        string DateTimeStamp
        {
            get
            {
                return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
        }
        #region ILogger Members

        public void ApplyingDBChange(string sql)
        {

        }

        public void Exception(string message, Exception ex)
        {

        }

        public void Exception(long version, string migrationName, Exception ex)
        {

        }

        public void Finished(System.Collections.Generic.List<long> currentVersion, long finalVersion)
        {

        }

        public void Log(string format, params object[] args)
        {

        }

        public void MigrateDown(long version, string migrationName)
        {

        }

        public void MigrateUp(long version, string migrationName)
        {

        }

        public void RollingBack(long originalVersion)
        {

        }

        public void Skipping(long version)
        {

        }

        public void Started(System.Collections.Generic.List<long> currentVersion, long finalVersion)
        {

        }

        public void Trace(string format, params object[] args)
        {
            // The text is stored even when full logging is off, because Warn still needs it for
            // the failed log.
            lastLogInfo = string.Format(CultureInfo.InvariantCulture, format, args);
            if (enabledFullLog)
            {
                if (fullDbScriptLog != null)
                {
                    // The text is passed as the argument of a "{0}" format, so braces inside the
                    // SQL are not parsed as format items.
                    fullDbScriptLog.WriteLine("{0}", DateTimeStamp + ">> " + lastLogInfo);
                }
            }
        }

        public void Warn(string format, params object[] args)
        {
            string msg = DateTimeStamp + ">> " + "ERROR:>> " + string.Format(CultureInfo.InvariantCulture, format, args);
            if (failedDbScriptLog != null)
            {
                failedDbScriptLog.WriteLine("{0}", DateTimeStamp + ">> SQL:>> " + lastLogInfo);
                failedDbScriptLog.WriteLine("{0}", msg);
                failedDbScriptLog.WriteLine("========================================");
                failedDbScriptLog.WriteLine("");
            }
            if (enabledFullLog)
            {
                if (fullDbScriptLog != null)
                {
                    fullDbScriptLog.WriteLine("{0}", msg);
                }
            }
        }
        #endregion
    }
}
