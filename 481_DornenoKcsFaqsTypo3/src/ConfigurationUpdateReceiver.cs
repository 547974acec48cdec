/*
 * Handles each ConfigurationUpdated message by reloading the handler settings through
 * HandlerSettings.RefreshAppSettings on a thread-pool task. After that task finishes, it logs a
 * debug line with the local time in the invariant culture.
 */
using log4net;
using Rebus.Handlers;
using System;
using System.Globalization;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Faqs.Typo3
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
                HandlerSettings.RefreshAppSettings();
            });

            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
