/*
 * Rebus handler for ConfigurationUpdated messages. Each message reloads this handler's cached
 * settings through HandlerSettings.RefreshAppSettings on a thread-pool task, and then the refresh
 * time is logged.
 */
using System;
using System.Threading.Tasks;

using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Phone.Anywhere365
{
   /// <summary>
    /// Receives messages of type "configuration updated" that are sent by the kcs configuration service
    /// </summary>
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private log4net.ILog _logger;

        public ConfigurationUpdateReceiver(IBus bus)
        {
            _logger = log4net.LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        public async Task Handle(ConfigurationUpdated message)
        {

            // Awaiting the task means the log line is written only after the reload, and an
            // exception from the reload propagates out of Handle.
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
            });

            _logger.Debug(string.Format("Refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

    }
}
