/*
 * Reacts to each ConfigurationUpdated message by reloading the application settings through
 * SettingManager on a thread-pool task, then logs the local time of the refresh in invariant
 * culture.
 */
using Dorneno.Kcs.Core.Messages;
using log4net;
using Dorneno.Kcs.Core.Global;
using System.Globalization;
using Rebus.Handlers;
using System.Threading.Tasks;
using System;

namespace Dorneno.Kcs.Cases.StUF
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;

        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        /// <summary>
        /// The returned task completes only after the refresh and the log line are done.
        /// </summary>
        public async Task Handle(ConfigurationUpdated message)
        {
            await Task.Run(() =>
            {
                SettingManager.RefreshAppSettings();
                _logger.Debug(string.Format("Refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
            });
        }
    }
}
