/*
 * Reloads handler settings whenever a ConfigurationUpdated message arrives, so later reads of
 * HandlerSettings values such as the update interval or connection string pick up the new
 * configuration.
 */
using log4net;
using Rebus.Handlers;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Availability.Norrevia
{
    public class ConfigurationUpdateReceiver : IHandleMessages<Core.Messages.ConfigurationUpdated>
    {
        private ILog _logger;
        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }
        /// <summary>
        /// Refresh Config data if configuration updates
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(Core.Messages.ConfigurationUpdated message)
        {
            // The refresh and the log line run on a thread-pool task that the handler awaits.
            await Task.Run(()=>
            {
                HandlerSettings.RefreshAppSettings();
                _logger.Debug($"refreshed configuration after update received at - [{{{DateTime.Now.ToString(CultureInfo.InvariantCulture)}}}]");
            });
        }
    }
}
