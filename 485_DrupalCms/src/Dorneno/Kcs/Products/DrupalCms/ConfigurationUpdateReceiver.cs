/*
 * Handles a configuration-updated event by reloading the shared handler settings first, then
 * queuing a cache-data request to this same endpoint, so that request runs with the new values.
 */
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Globalization;
using System.Threading.Tasks;
using Dorneno.Kcs.Products.Messages;

namespace Dorneno.Kcs.Products.DrupalCms
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private readonly ILog _logger;
        /// <summary>
        /// Set by the container through property injection; if it is null, Handle fails at
        /// SendLocal after the settings have already been reloaded.
        /// </summary>
        public IBus _bus { get; set; }

        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            HandlerSettings.RefreshAppSettings();
            await _bus.SendLocal(new CacheProductDataRequest(), null);
            _logger.Debug($"refreshed configuration after update received at - [{DateTime.Now.ToString(CultureInfo.InvariantCulture)}]");
        }
    }
}
