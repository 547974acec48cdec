/*
 * Handles ConfigurationUpdated messages by reloading the handler's app settings, then logging the
 * refresh time in invariant culture.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;
using Rebus.Bus;

namespace Dorneno.Kcs.Phone.Basic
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
            // The refresh runs on a thread-pool thread, and the handler waits for it, so an
            // exception there faults the handling of the message.
            await Task.Run(() =>
                          {
                              HandlerSettings.RefreshAppSettings();
                          });
            _logger.Debug($"Refreshed configuration after update received at - [{DateTime.Now.ToString(CultureInfo.InvariantCulture)}]");

        }
    }
}
