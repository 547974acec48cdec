/*
 * Migrator logger that acts on two callbacks, Trace and Warn; the other members shown have empty
 * bodies. Trace remembers the last formatted message and, when full logging is on, appends it to
 * the full log. Warn writes that remembered text together with the error to the failed-script log
 * and copies the error to the full log. Trace must come before Warn for the failed log to show the
 * text that preceded the error.
 */
using Migrator.Framework;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Dorneno.Kcs.Databases.Logger
{
	public class DatabaseLogger : ILogger
	{
		private LogWriter fullDbScriptLog;
		private LogWriter failedDbScriptLog;
		private bool enabledFullLog;
		/// <summary>
		/// Last text passed to Trace; null before the first Trace, in which case Warn writes an
		/// empty SQL part.
		/// </summary>
		private string lastLogInfo;

		/// <summary>
		/// Takes the failed log first and the full log second; either may be null, and its output
		/// is then skipped.
		/// </summary>
		public DatabaseLogger(LogWriter failedDBScriptLog, LogWriter fullDBScriptLog, bool enabledFullLog)
		{
			this.failedDbScriptLog = failedDBScriptLog;
			this.fullDbScriptLog = fullDBScriptLog;
			this.enabledFullLog = enabledFullLog;
		}

		public void ApplyingDBChange(string sql)
		{
		}

		public void Exception(string message, Exception ex)
		{
		}

		public void Exception(long version, string migrationName, Exception ex)
		{
		}

		public void Finished(List<long> currentVersion, long finalVersion)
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

		public void Started(List<long> currentVersion, long finalVersion)
		{
		}

		public void Trace(string format, params object[] args)
		{
			// Formatted with the invariant culture; format must be a valid composite format for
			// args, or string.Format throws.
			lastLogInfo = string.Format(CultureInfo.InvariantCulture, format, args);

			if (enabledFullLog && fullDbScriptLog != null)
			{
				// The text goes in as the argument to "{0}", so braces inside it are not read as
				// format items by the writer.
				fullDbScriptLog.WriteLine("{0}", DateTimeStamp + ">> " + lastLogInfo);
			}
		}

		public void Warn(string format, params object[] args)
		{
			// Example: if Trace last received "ALTER TABLE X" and Warn gets "timeout", the failed
			// log gets "<stamp>>> SQL:>> ALTER TABLE X", then "<stamp>>> ERROR:>> timeout", a
			// separator line and a blank line.
			string errorLog = DateTimeStamp + ">> ERROR:>> " + string.Format(CultureInfo.InvariantCulture, format, args);

			if (failedDbScriptLog != null)
			{
				failedDbScriptLog.WriteLine("{0}", DateTimeStamp + ">> SQL:>> " + lastLogInfo);
				failedDbScriptLog.WriteLine("{0}", errorLog);
				failedDbScriptLog.WriteLine("========================================");
				failedDbScriptLog.WriteLine("");
			}

			if (enabledFullLog && fullDbScriptLog != null)
			{
				fullDbScriptLog.WriteLine("{0}", errorLog);
			}
		}

		private string DateTimeStamp
		{
			// Local time as yyyy-MM-dd HH:mm:ss in the invariant culture; read afresh each time,
			// so two lines from one Warn can carry different seconds.
			get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }
		}
	}
}
