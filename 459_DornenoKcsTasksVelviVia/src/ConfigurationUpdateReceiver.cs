/*
 * Handles ConfigurationUpdated bus messages by reloading the application settings and then writing
 * a debug log entry; the content of the message is not used.
 */
using System;
using log4net;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
using System.Globalization;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Tasks.VelviVia
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;
        
        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }
        
        public async Task Handle(ConfigurationUpdated message)
        {
            // The reload runs on a thread-pool thread and is awaited. If it throws, the exception
            // leaves Handle and no log line is written.
            await Task.Run(() => { HandlerSettings.RefreshAppSettings();});
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
