/*
 * Reloads the application settings whenever a ConfigurationUpdated message arrives. The reload
 * runs on a thread-pool task, and the time is logged after it finishes.
 */
using log4net;
using System;
using System.Threading.Tasks;
using System.Globalization;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
namespace Dorneno.Kcs.SocialMedia.WhatsApp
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
            await Task.Run(() => {
                // There is no catch here, so an exception from the refresh propagates out of
                // Handle to the bus.
                HandlerSettings.RefreshAppSettings();
            });

            _logger.Debug($"Refreshed configuration after update received at - [{DateTime.Now.ToString(CultureInfo.InvariantCulture)}]");
        }
    }
}
