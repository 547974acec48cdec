/*
 * Handles each ConfigurationUpdated message from the Rebus bus by reloading settings through
 * SettingManager.RefreshSettings on a thread-pool task, then writes a debug log line with the
 * local time in invariant-culture format.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;
using System;
using System.Globalization;

namespace Dorneno.Kcs.Cases.VelviVia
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
            // Awaiting the task lets an exception from RefreshSettings propagate out of Handle,
            // and in that case the debug line is not written.
            await Task.Run(() =>
            {
                SettingManager.RefreshSettings();
                _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
            });
        }
    }
}
