/*
 * Reloads HandlerSettings when a ConfigurationUpdated message arrives, so values read elsewhere,
 * such as the connection string, availability type and refresh interval, take effect on their next
 * use.
 */
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Availability.Atimo
{
    public class ConfigurationUpdateReceiver : Rebus.Handlers.IHandleMessages<ConfigurationUpdated>
    {
        log4net.ILog _logger;
        public ConfigurationUpdateReceiver()
        {
            _logger = log4net.LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }
        public async Task Handle(ConfigurationUpdated message)
        {
            // Runs the reload on the thread pool and awaits it, so the handler finishes only once
            // the settings are refreshed.
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
                _logger.Debug("refreshed configuration after update received at - [{"
                    + DateTime.Now.ToString(CultureInfo.InvariantCulture)
                    + "}]");
            });
        }
    }
}
