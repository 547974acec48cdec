/*
 * Writes an error entry to a Windows event log that is chosen by LogType, under the source name
 * the caller gives.
 */
using System.Diagnostics;

namespace Dorneno.Integrations.Common.Diagnostics
{
    public enum LogType
    {
        Application,
        Sysyem,
        Security,
        Trace,
        Information,
        ReceptionService,
        Fatal,
        Gui,
        FileLog,
        Assigned,
        Ui,
        Service
    }

    public static class EventViewer
    {
        public static void LogError(LogType type, string Source, string Message)
        {
            // Sysyem maps to the log named "System", and every other member uses its own enum name
            // as the log name.
            using (EventLog eventLog = new EventLog(type == LogType.Sysyem ? "System" : type.ToString()))
            {
                eventLog.Source = Source;
                eventLog.WriteEntry(Message, EventLogEntryType.Error, 101, 1);
            }
        }
    }
}
