/*
 * Reacts to a configuration-updated message by reloading the cached handler settings through
 * HandlerSettings.RefreshAppSettings on a thread-pool task, then logs the time of the refresh.
 */
using log4net;
using Rebus.Handlers;
using System;
using Rebus.Bus;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Phone.Hps
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;
        public ConfigurationUpdateReceiver(IBus bus)
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            // Awaiting the task means the debug line below is written only after the reload, and
            // an exception from the reload surfaces here.
            await Task.Run(() => { HandlerSettings.RefreshAppSettings(); });

            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}
