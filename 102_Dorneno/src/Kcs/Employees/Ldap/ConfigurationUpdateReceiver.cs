/*
 * Reloads HandlerSettings whenever a ConfigurationUpdated message arrives and logs when that
 * happened, so settings read after the reload see the updated values.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;

namespace Dorneno.Kcs.Employees.Ldap
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        ILog _logger;

        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            // The refresh runs on a thread-pool task, and the handler waits for it before logging.
            await Task.Run(() => {HandlerSettings.RefreshAppSettings();});
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
