/*
 * Reacts to a ConfigurationUpdated message by reloading HandlerSettings and EwsHandlerSettings, so
 * later reads of those settings pick up changed values, then logs when the refresh happened.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Rebus.Handlers;
using log4net;

namespace Dorneno.Kcs.Email.Schedule
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;

        public ConfigurationUpdateReceiver()
        {
            _logger = log4net.LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            // Both reloads run on a thread-pool thread, and the handler completes only after both
            // have finished.
            await Task.Run(() =>
            {
                // Refresh all setting received: 
                HandlerSettings.RefreshAppSettings();
                EwsHandlerSettings.RefreshAppSettings();

                _logger.Info(
                    $"refreshed configuration after update received at - [{DateTime.Now.ToString(CultureInfo.InvariantCulture)}]");
            });
        }
    }
}
