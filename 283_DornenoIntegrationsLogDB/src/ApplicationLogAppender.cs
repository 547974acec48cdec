/*
 * Sends log4net events to a database, extending AdoNetAppender. The connection string comes from
 * ConnectionStringProvider when one is configured and from base resolution otherwise. It is used
 * only if a DB context can be built from it, and the connection type is then set from the detected
 * database kind. ActivateOptions starts a timer that flushes buffered events whenever no buffer
 * has been sent within the idle threshold. SendBuffer records each send time for that check and
 * swallows send errors. OnClose stops the timer before the base close.
 */
using System;
using System.Threading;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DataLayer;
using log4net.Appender;
using log4net.Util;

namespace Dorneno.Integrations.Log.DB
{
    public class ApplicationLogAppender : AdoNetAppender
    {
        /// <summary>
        /// Idle threshold in milliseconds, used as both the due time and the period of the flush
        /// timer.
        /// </summary>
        private const int DEFAULT_IDLE_TIME = 500;
        private TimeSpan _idleTimeThreshold;
        private Timer? _idleFlushTimer;
        /// <summary>
        /// Default value until the first send, so the first timer tick always finds the appender
        /// idle.
        /// </summary>
        private DateTime _lastFlushTime;


        /// <summary>
        /// Example: last send at 12:00:00.000 UTC, tick at 12:00:00.600, 600 ms &gt;= 500 ms, so
        /// idle and a flush follows.
        /// </summary>
        private bool IsIdle => (DateTime.UtcNow - _lastFlushTime) >= _idleTimeThreshold;

        /// <summary>
        /// Returns null unless the context is "ConnectionString" and the string yields a DB
        /// context; ConnectionType is changed only in that case.
        /// </summary>
        protected override string ResolveConnectionString(out string? connectionStringContext)
        {
            string? connString = null;

            string? applicationLogConnectionString = ConnectionStringProvider.GetApplicationLogConnectionString();
            if (!string.IsNullOrWhiteSpace(applicationLogConnectionString))
            {
                LogLog.Debug(GetType(), "ApplicationLog database Connection String is configured.");
                // Uses the same label the check below compares against, so a provider-supplied
                // string also goes through validation.
                connectionStringContext = "ConnectionString";
            }
            else
            {
                applicationLogConnectionString = base.ResolveConnectionString(out connectionStringContext);
                LogLog.Debug(GetType(), $"Using default method. connectionStringContext={connectionStringContext}");
            }

            // The context comparison ignores case; a string resolved under any other context is
            // discarded.
            if (string.Equals("ConnectionString", connectionStringContext, StringComparison.InvariantCultureIgnoreCase) && IsConnectionStringValid(applicationLogConnectionString!))
            {
                connString = applicationLogConnectionString;
                DBType dbType = connString!.GetDbType();

                if (dbType == DBType.SQLServer)
                {
                    // For any DBType other than these two, ConnectionType keeps its configured
                    // value.
                    ConnectionType = "System.Data.SqlClient.SqlConnection, System.Data, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                }
                else if (dbType == DBType.SQLite)
                {
                    ConnectionType = "System.Data.SQLite.SQLiteConnection, System.Data.SQLite, Culture=neutral, PublicKeyToken=db937bc2d44ff139";
                }
                LogLog.Debug(GetType(), $"ConnectionType:{ConnectionType}");
            }
            return connString!;
        }

        private bool IsConnectionStringValid(string connectionString)
        {
            bool result = false;
            try
            {
                // Any exception while building the context counts as invalid; it is reported
                // through log4net's internal LogLog.
                result = DBContextFactory.GetDbContext(connectionString) != null;
                LogLog.Debug(GetType(), $"IsConnectionStringValid:'{result}'");
            }
            catch(Exception e)
            {
                LogLog.Error(GetType(), "Connection string is invalid. Failed to connect to database.", e);
            }
            return result;
        }

        protected override void SendBuffer(log4net.Core.LoggingEvent[] events)
        {
            try
            {
                // Stamped before the send, so a send that throws still counts as recent activity
                // for the idle check.
                _lastFlushTime = DateTime.UtcNow;
                base.SendBuffer(events);
            }
            catch(Exception e)
            {
                // Swallowed so a database failure during logging does not surface to the code that
                // logged.
                LogLog.Error(GetType(), $"An exception occurred while processing LogEvents.", e);
            }
        }

        public override void ActivateOptions()
        {
            base.ActivateOptions();

            _idleTimeThreshold = TimeSpan.FromMilliseconds(DEFAULT_IDLE_TIME);

            // Disposing any earlier timer stops repeated activation from leaving extra timers that
            // each flush.
            _idleFlushTimer?.Dispose();
            _idleFlushTimer = new Timer(InvokeFlushIfIdle, null, _idleTimeThreshold, _idleTimeThreshold);
        }

        private void InvokeFlushIfIdle(object? _)
        {
            if (IsIdle)
            {
                // Runs on a thread-pool timer thread, concurrently with callers that append
                // events.
                Flush();
            }
        }

        protected override void OnClose()
        {
            // Stopped first so later ticks no longer call Flush on a closing appender.
            _idleFlushTimer?.Dispose();
            _idleFlushTimer = null;
            base.OnClose();
        }
    }
}
