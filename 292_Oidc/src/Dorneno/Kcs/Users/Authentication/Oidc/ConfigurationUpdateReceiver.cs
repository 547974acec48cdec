/*
 * Reloads this handler's settings whenever a ConfigurationUpdated message arrives, running the
 * refresh on a thread-pool task and logging the local time of the reload.
 */
using log4net;
using Rebus.Handlers;
using System.Threading.Tasks;
using System;
using Dorneno.Kcs.Core.Messages;
using System.Globalization;

namespace Dorneno.Kcs.Users.Authentication.Oidc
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
            // The log line is written even when RefreshAppSettings returns early without
            // reloading.
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
                _logger.Debug("refreshed configuration after update received at - [{" + DateTime.Now.ToString(CultureInfo.InvariantCulture) + "}]");
            });
        }
    }
}
