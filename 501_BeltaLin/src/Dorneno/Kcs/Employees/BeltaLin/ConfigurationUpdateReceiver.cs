/*
 * Reloads HandlerSettings' cached values on a thread-pool task when a ConfigurationUpdated message
 * arrives, then logs the time. If settings were never loaded, the refresh does nothing and the
 * first later read loads the current values.
 */
using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
using System.Globalization;

namespace Dorneno.Kcs.Employees.BeltaLin
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;
        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        // Here the message handlers can receive the update message and do something useful with them...
        public async Task Handle(ConfigurationUpdated message)
        {
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
            });
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
