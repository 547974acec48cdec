/*
 * Handles ConfigurationUpdated bus messages by reloading this handler's cached settings through
 * HandlerSettings.RefreshAppSettings on a thread-pool task. It then writes a debug entry stamped
 * with the local time in invariant-culture format.
 */
using log4net;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.News.WordPress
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
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
            });
            _logger.Debug(string.Format("Refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}
