/*
 * Turns the fields of a LogEntryData into named parameters on any ADO.NET command, so its command
 * text can refer to them by these @ names.
 */
namespace Dorneno.Integrations.TraceListeners
{
    using System;
    using System.Data;

    public static class DbCommandExtensions
    {
        /// <summary>
        /// Appends the parameters to any the command already holds, so reusing one command for a
        /// second entry without clearing them repeats each name.
        /// </summary>
        public static void Prepare(this IDbCommand command, LogEntryData logEntry)
        {
            command.AddParameter("@timestamp", logEntry.Timestamp);
            command.AddParameter("@log_level", logEntry.Level);
            command.AddParameter("@logger", logEntry.Logger);
            command.AddParameter("@message", logEntry.Message);
            command.AddParameter("@source", logEntry.Source);
            command.AddParameter("@sessionid", logEntry.SessionId);
            command.AddParameter("@instanceid", logEntry.InstanceId);
            command.AddParameter("@thread", logEntry.ThreadName);
        }

        public static void AddParameter(this IDbCommand command, string name, Object value)
        {
            // Created through the command so the parameter matches that provider.
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null field such as a missing session id is sent as database NULL.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }
    }
}
