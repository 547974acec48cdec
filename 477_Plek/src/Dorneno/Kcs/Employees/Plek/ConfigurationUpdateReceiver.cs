/*
 * Handles ConfigurationUpdated messages by reloading the HandlerSettings values, which the cache
 * handler reads on each run, and then logs the local time of the refresh.
 */
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Employees.Plek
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
            // The refresh runs on a thread-pool thread and is awaited, so the log entry is written
            // only after it finishes.
            await Task.Run(() =>
            {
                //Refresh AppSettings singleton
                HandlerSettings.RefreshAppSettings();
            });

            _logger.Debug(
                string.Format("refreshed configuration after update received at - [{0}]",
                    DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
