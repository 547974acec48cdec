/*
 * Reacts to a ConfigurationUpdated bus message by reloading the application settings through
 * SettingManager and logging a debug line with the local receive time.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Rebus.Handlers;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Documents.StUF
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private log4net.ILog _logger;
        public ConfigurationUpdateReceiver() 
        {
            _logger = log4net.LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }
        public async Task Handle(ConfigurationUpdated message)
        {
            // The reload runs as a thread-pool task that the handler awaits, so the message counts
            // as handled only after the reload finishes.
            await Task.Run(() =>
            {
                SettingManager.RefreshAppSettings();
                _logger.Debug(string.Format("Refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
            });
        }
    }
}
