using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Dorneno.Integrations.Log
{
    /// <summary>
    /// Logs request, response and fault messages through the file message logger, into
    /// the folder named by the <c>MessageLogPath</c> app setting, else <c>Logs/Messages</c> beside the program.
    /// </summary>
    public static class MessageLoggerManager
    {
        private static readonly Lazy<IMessageLogger> Logger = new Lazy<IMessageLogger>(() =>
        {
            var logPath = System.Configuration.ConfigurationManager.AppSettings["MessageLogPath"];
            if (string.IsNullOrWhiteSpace(logPath))
            {
                logPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "Messages");
            }
            var logger = new FileMessageLogger();
            logger.Initialize(new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(ParameterConstants.LOGPATH, logPath) });
            return logger;
        });

        public static void Log(Message message, bool isAsynch)
        {
            if (isAsynch)
            {
                Task.Run(() => Logger.Value.Log(message));
            }
            else
            {
                Logger.Value.Log(message);
            }
        }
    }
}
