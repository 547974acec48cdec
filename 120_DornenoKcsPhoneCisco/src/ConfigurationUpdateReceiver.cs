/*
 * Reacts to each ConfigurationUpdated bus message by reloading this handler's settings through
 * HandlerSettings.RefreshAppSettings on a thread-pool task, then logs the time of the refresh in
 * invariant-culture form.
 */
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.Cisco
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

            // The reload is awaited, so the debug line is written only after it has finished.
            await Task.Run(() => HandlerSettings.RefreshAppSettings());
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}
