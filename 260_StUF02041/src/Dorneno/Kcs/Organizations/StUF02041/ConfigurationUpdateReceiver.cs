/*
 * Handles ConfigurationUpdated messages by reloading the cached handler settings on a thread-pool
 * task, then logs a debug line with the invariant-culture local time, so later handlers read the
 * new values.
 */
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Organizations.StUF02041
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
            await Task.Run(() => HandlerSettings.RefreshAppSettings());
            _logger.Debug(String.Format($"refreshed configuration after update received at - [{DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)}]"));
        }
    }
}
