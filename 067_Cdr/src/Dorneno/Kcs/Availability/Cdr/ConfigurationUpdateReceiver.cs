/*
 * Reacts to each ConfigurationUpdated message by reloading this handler's cached settings, and
 * adjusting the logging level, through HandlerSettings.RefreshAppSettings on a thread-pool task,
 * then logs the reload time in invariant culture.
 */
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Availability.Cdr
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        ILog _logger = null;

        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }
        public async Task Handle(ConfigurationUpdated message)
        {
            
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
                _logger.Debug("refreshed configuration after update received at - [{" + DateTime.Now.ToString(CultureInfo.InvariantCulture) + "}]");
                
            });
        }
    }
}
