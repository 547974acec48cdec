/*
 * Handles ConfigurationUpdated bus messages by reloading this handler's cached settings on a
 * thread-pool task, then logs the reload time formatted with the invariant culture.
 */
using System;
using log4net;
using Rebus.Handlers;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.Native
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
            await Task.Run(() =>
            {
                // RefreshAppSettings reloads only if the settings were already read once;
                // otherwise it returns without loading and the next AppSettings read loads them.
                HandlerSettings.RefreshAppSettings();
                _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", System.DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            });
        }
    }
}
