/*
 * Writes a copy of a SOAP message stream to an XML file under the MessageLoggingPath setting, and
 * does nothing when that setting is blank. Requests go into an Outgoing folder and any other type
 * into Incoming, each with a per-day subfolder created on demand. Both Log overloads catch and log
 * every exception, so a logging failure never reaches the caller. On success the stream is read
 * from its start and then rewound to position 0.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Services.Protocols;
using Dorneno.Integrations.Common.IO;
using Dorneno.Integrations.Configuration;
using log4net;

namespace Dorneno.Integrations.WebServices
{
    public static class MessageLogger
    {
        static bool IsServer => HttpContext.Current != null;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(MessageLogger));
        public static void Log(string uniqueId, SoapMessage message, MessageType type,MemoryStream stream)
        {
            try
            {
                // Logging is switched off unless this setting resolves to a non-blank path.
                var logPath = AppSettingManager.GetFilePath("MessageLoggingPath");
                if (string.IsNullOrWhiteSpace(logPath))
                {
                    return;
                }
                var operationName = GetOperationName(message);
                // IOUtil builds the name from the operation name, message type, unique id and a
                // %DATETIME% token, joined with "-", with an xml extension.
                var fileName = IOUtil.GetFileName("-", "xml", operationName, type.ToString(), uniqueId, "%DATETIME%");
                WriteLog(Path.Combine(GetFolderPath(logPath,type), fileName),stream);

                Logger.DebugFormat("Message Logged. Type={0} FileName={1}",type,fileName);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Works like the SoapMessage overload, except that the caller supplies the operation name
        /// instead of having it derived from the SOAP action.
        /// </summary>
        public static void Log(string uniqueId, Stream message, MessageType type, string operationName)
        {
            try
            {
                var logPath = AppSettingManager.GetFilePath("MessageLoggingPath");
                if (string.IsNullOrWhiteSpace(logPath))
                {
                    return;
                }
                var fileName = IOUtil.GetFileName("-", "xml", operationName, type.ToString(), uniqueId, "%DATETIME%");
                WriteLog(Path.Combine(GetFolderPath(logPath, type), fileName), message);

                Logger.DebugFormat("Message Logged. Type={0} FileName={1}", type, fileName);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private static string GetFolderPath(string logPath, MessageType type)
        {
            // Request maps to Outgoing and every other value, here only Response, maps to
            // Incoming. For example, a Request logged on a given day lands in
            // logPath\Outgoing\yyyy-MM-dd.
            var folderTile = (type == MessageType.Request) ? "Outgoing" : "Incoming";

            // The day folder uses local time, so it follows the machine's clock.
            var path = Path.Combine(logPath, folderTile + "\\" + DateTime.Now.ToString("yyyy-MM-dd"));
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }

        private static string GetOperationName(SoapMessage message)
        {
            var operationName = String.Empty;
            try
            {
                var action = message.Action;
                // Takes the text after the last slash, so an action ending "Svc/GetOrder" gives
                // "GetOrder". With no slash, LastIndexOf returns -1 and the whole action is kept.
                // A null action throws and is caught here.
                operationName = action.Substring(action.LastIndexOf("/", StringComparison.InvariantCultureIgnoreCase) + 1);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            // A null action, or one that ends in a slash, leaves the name blank, and the
            // placeholder keeps the file name non-empty.
            if (string.IsNullOrWhiteSpace(operationName))
            {
                operationName = "[EMPTY-ACTION]";
            }

            return operationName;
        }

        private static void WriteLog(string filePath, Stream stream)
        {            
            try
            {
                // Reads from the start no matter where the writer left the position, then rewinds
                // so the same buffer can be read again by the caller.
                stream.Position = 0;
                TextReader tr = new StreamReader(stream);
                File.WriteAllText(filePath, tr.ReadToEnd());
                stream.Position = 0;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
    }
}
