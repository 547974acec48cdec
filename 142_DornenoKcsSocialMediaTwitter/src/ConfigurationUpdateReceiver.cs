/*
 * Handles ConfigurationUpdated bus messages by reloading the shared settings held by
 * HandlerSettings and then writing a debug log line; the message's contents are never read.
 */
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        ILog _logger;
        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        /// <summary>Refreshes configuration settings.</summary>
        public async Task Handle(ConfigurationUpdated message)
        {
            // An exception from the refresh comes back through the await, so the debug line below
            // is written only after a successful refresh.
            await Task.Run(() => HandlerSettings.RefreshAppSettings());

            _logger.Debug($"Refreshed configuration after update received at - [{DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)}]");
        }
    }
}
