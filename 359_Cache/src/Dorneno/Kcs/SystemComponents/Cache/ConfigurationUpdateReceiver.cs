/*
 * Handles ConfigurationUpdated messages by running HandlerSettings.RefreshAppSettings on a
 * thread-pool task, which reloads the handler's settings and adjusts the logging level, and then
 * logs the invariant-culture time of the refresh.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using log4net;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Cache
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private log4net.ILog _logger;
        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            await Task.Run(() => HandlerSettings.RefreshAppSettings());
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
