/*
 * Writes trace events as rows of an ApplicationLog database table. The constructor opens the given
 * connection once and keeps it for all later calls. Each TraceInternal call builds a LogEntryData
 * from the event and from the global and async-local context. RegisterEntry then inserts that
 * entry in its own transaction under a static lock.
 */
using System;
using System.Data;
using System.Globalization;
using Dorneno.Diagnostics;
using Dorneno.Diagnostics.Trace;

namespace Dorneno.Integrations.TraceListeners
{
    public class ApplicationLogTraceListener : TraceListenerBase
    {
        private IDbConnection _dbConnection;

        public ApplicationLogTraceListener(IDbConnection dbConnection)
        {
            _dbConnection = dbConnection;
            // Opening here makes a connection failure surface from the constructor rather than on
            // the first trace; a null connection skips the open.
            ValidateConnection();
        }

        private void ValidateConnection()
        {
            try
            {
                _dbConnection?.Open();
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override void TraceInternal(TraceEventData e, string message)
        {
            // Local time with millisecond precision, formatted with the invariant culture so the
            // stored text does not depend on the thread's culture.
            var timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            var logEntryData = new LogEntryData()
            {
                Level = e.Type.ToLogLevel().ToString(),
                Source = GlobalContext.Source,
                Message = message,
                InstanceId = GlobalContext.InstanceId,
                SessionId = AsyncLocalContext.SessionId?.Value,
                ThreadName = e.Cache.ThreadId,
                Timestamp = timestamp,
                Logger = e.Source,
            };

            RegisterEntry(logEntryData);
        }

        /// <summary>
        /// Being static, this lock serializes inserts across every instance of this listener, so
        /// two transactions on the shared connection cannot overlap through this class.
        /// </summary>
        private static object thisLock = new object();
        protected void RegisterEntry(LogEntryData logEntry)
        {
            // Any failure, including a null or closed connection, is swallowed so a logging error
            // does not reach the code that traced, and the entry is then lost.
            try
            {
                var commandText = "INSERT INTO ApplicationLog ([Timestamp],[Level],[Logger],[Message],[Source],[SessionId],[InstanceId],[ThreadName]) " +
                                  "VALUES (@timestamp, @log_level, @logger,@message, @source, @sessionid, @instanceid, @thread)";
                lock (thisLock)
                {
                    // Each entry is committed on its own; if the insert throws, disposing the
                    // uncommitted transaction rolls it back.
                    using (IDbTransaction transaction = _dbConnection.BeginTransaction())
                    {
                        using (IDbCommand command = _dbConnection.CreateCommand())
                        {
                            command.Transaction = transaction;
                            command.CommandText = commandText;
                            command.Prepare(logEntry);
                            command.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Carries one entry from TraceInternal to a writer, with every value already a string, the
    /// timestamp included; neither listener sets Id, and the INSERT column list leaves it out.
    /// </summary>
    public class LogEntryData
    {
        public int Id { get; set; }
        public string SessionId { get; set; }
        public string InstanceId { get; set; }
        public string Timestamp { get; set; }
        public string Level { get; set; }
        public string Source { get; set; }
        public string Logger { get; set; }
        public string Message { get; set; }

        public string ThreadName { get; set; }
    }
}
