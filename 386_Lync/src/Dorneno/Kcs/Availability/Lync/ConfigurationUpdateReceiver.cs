/*
 * Handles ConfigurationUpdated by reloading HandlerSettings on a thread-pool task. It then logs
 * the reload time in invariant-culture format, so later reads of HandlerSettings, such as the
 * retry interval or Lync credentials, see the new values.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Availability.Lync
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
            await Task.Run(() =>
            {
                // refresh settings
                HandlerSettings.RefreshAppSettings();
                _logger.Debug("refreshed configuration after update received at - [{" + DateTime.Now.ToString(CultureInfo.InvariantCulture) + "}]");
            });
        }

    }

}
