/*
 * Reacts to a configuration-updated message by reloading the handler settings and logging the
 * local time of the refresh.
 */
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Email.Receive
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
            // The refresh runs on a thread-pool task, and the handler completes only after that
            // task finishes.
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
                _logger.Debug("refreshed configuration after update received at - [" + DateTime.Now.ToString(CultureInfo.InvariantCulture) + "]");
            });
        }
    }
}
