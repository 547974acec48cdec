/*
 * Reacts to ConfigurationUpdated bus messages by running HandlerSettings.RefreshAppSettings on a
 * thread-pool task, then logging the local receive time in invariant culture. The message contents
 * are never read, so any update triggers a full refresh.
 */
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Faqs.Embrace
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
            await Task.Run(() => {
                HandlerSettings.RefreshAppSettings();
            });

            _logger.Debug($"refreshed configuration after update received at - [{DateTime.Now.ToString(CultureInfo.InvariantCulture)}]");
        }
    }
}
