/*
 * Handles ConfigurationUpdated bus messages by reloading the handler settings on a thread-pool
 * task and then logging the local time. HandlerSettings reloads only when its settings have
 * already been read once.
 */
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Products.PHPKB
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
            await Task.Run(() =>
            {
                // RefreshAppSettings returns at once if the settings were never loaded, so the
                // first real read still goes through the lazy load.
                HandlerSettings.RefreshAppSettings();
            });
            _logger.Debug(string.Format("Refreshed configuration after update received at - [{0}]", System.DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
