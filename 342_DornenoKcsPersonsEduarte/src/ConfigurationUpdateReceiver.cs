/*
 * Handles ConfigurationUpdated messages by running HandlerSettings.RefreshAppSettings on a
 * thread-pool task and then logging the local time of the refresh in invariant culture.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;

namespace Dorneno.Kcs.Persons.Eduarte
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;
        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof (ConfigurationUpdateReceiver));
        }
        public async Task Handle(ConfigurationUpdated message)
        {
            // Task.Run moves the synchronous reload off the handler's thread, and any exception it
            // throws comes back through the await to Rebus.
            await Task.Run(() => HandlerSettings.RefreshAppSettings());
            _logger.Debug($"refreshed configuration after update received at - [{DateTime.Now.ToString(CultureInfo.InvariantCulture)}]");
        }
    }
}
