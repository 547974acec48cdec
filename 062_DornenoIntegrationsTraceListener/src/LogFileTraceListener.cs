/*
 * Appends trace events as text lines to a log file that rolls over daily. The constructor makes
 * sure the directory exists. Each TraceInternal call builds a LogEntryData, has
 * AdjustFileBeforeAppend recompute the dated file path, and then has WriteEntry append one line to
 * that path.
 */
using Dorneno.Diagnostics;
using System;
using System.IO;
using Dorneno.Diagnostics.Trace;
using System.Globalization;

namespace Dorneno.Integrations.TraceListeners
{
    public class LogFileTraceListener : TraceListenerBase
    {
        private string _dirPath;
        private string _fileName;
        private string _filePath { get; set; }

        public LogFileTraceListener(string dirPath, string fileName)
        {
            _dirPath = dirPath;
            _fileName = fileName;
            // Creation failures are ignored here, so writes into a missing directory later fail
            // silently inside WriteEntry.
            CheckAndCreateDirectoryIfNotExist(_dirPath);
        }

        protected override void TraceInternal(TraceEventData e, string message)
        {
            var timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            var logEntryData = new LogEntryData()
            {
                Level = e.Type.ToLogLevel().ToString(),
                Source = GlobalContext.Source,
                Message = message,
                InstanceId = GlobalContext.InstanceId,
                SessionId = AsyncLocalContext.SessionId.Value,
                ThreadName = e.Cache.ThreadId,
                Timestamp = timestamp,
                Logger = e.Source,
            };

            // Must run before WriteEntry: _filePath stays null until this sets it, and recomputing
            // it for each entry moves writing to a new file when the day changes.
            AdjustFileBeforeAppend();
            WriteEntry(logEntryData);
        }

        protected void WriteEntry(LogEntryData logEntry)
        {
            try
            {
                // Line layout is "<timestamp> [<thread>] <level> <logger> - <message>"; SessionId,
                // InstanceId and Source are collected but not written.
                var loginfo = logEntry.Timestamp + " [" + logEntry.ThreadName + "] " + logEntry.Level + " "
                                              + logEntry.Logger + " - " + logEntry.Message;
                // AppendText creates the file if it is missing, and the writer is closed after
                // each line, so no handle stays open between entries.
                using (var fileStream = File.AppendText(_filePath))
                {
                    fileStream.WriteLine(loginfo);
                }
            }
            catch (Exception)
            {
            }
        }

        private void CheckAndCreateDirectoryIfNotExist(string dirPath)
        {
            try
            {
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
            }
            catch (Exception)
            {
            }
        }

        private void AdjustFileBeforeAppend()
        {
            // With dirPath "logs" and fileName "app" the path becomes "logs\app_yyyyMMdd.log",
            // with the local date in place of yyyyMMdd, giving one file per day; the separator is
            // a literal backslash.
            var fileDate = DateTime.Today.ToString("yyyyMMdd");
            var fileNameWithDate = string.Format(_fileName + "_" + fileDate + ".log");
            _filePath = string.Format(_dirPath + "\\" + fileNameWithDate);
        }
    }
}
