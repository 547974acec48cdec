/*
 * Reloads the handler settings whenever a ConfigurationUpdated message arrives, then logs the
 * local time at which the refresh finished.
 */
using log4net;
using Rebus.Handlers;
using System;
using Dorneno.Kcs.Configuration;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using System.Globalization;

namespace Dorneno.Kcs.Organizations.VelviVia
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;

        public ConfigurationUpdateReceiver()
        {
            this._logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            // Awaiting this means the log line runs only after the refresh completes, and an
            // exception from the refresh skips it.
            await Task.Run(() => Dorneno.Kcs.Organizations.VelviVia.HandlerSettings.RefreshAppSettings());
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }

    }
}
