/*
 * Handles a ConfigurationUpdated message by reloading HandlerSettings on a thread-pool task, then
 * logs the local time of the reload.
 */
using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
using System.Globalization;

namespace Dorneno.Kcs.Users.Adfs
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;
        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver)); ;
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
                _logger.Debug($"refreshed configuration after update received at - [{{{DateTime.Now.ToString(CultureInfo.InvariantCulture)}}}]");
            });
        }
    }
}
