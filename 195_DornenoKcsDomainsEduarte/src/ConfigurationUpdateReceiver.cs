/*
 * Refreshes the handler's app settings whenever a ConfigurationUpdated message arrives, then logs
 * the local time of the refresh.
 */
using Rebus.Handlers;
using System;
using System.Globalization;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using log4net;

namespace Dorneno.Kcs.Domains.Eduarte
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
            // The debug line is written only after the refresh task finishes; if the refresh
            // throws, the exception leaves Handle and goes to the bus.
            await Task.Run(() => HandlerSettings.RefreshAppSettings());
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
