using System;
using System.Globalization;
using System.Threading.Tasks;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using log4net;

namespace Dorneno.Kcs.Availability.PCTime
{
    /// <summary>
    /// Class for Configuration Recieved Event.
    /// This class is to receive the configuration.
    /// We have seen certain places where Configuration Received message is send over the bus, but there is no receiver for these messages. Due to this, the
    /// configuration updation in handler was not working(for the first time). Using this class we can resolve this issue.
    /// </summary>
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        /// <summary>
        /// Reacts to every ConfigurationUpdated message; no field of the message is read.
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationUpdateReceiver" /> class.
        /// </summary>
        /// <param name="bus">Bus.</param>
        public ConfigurationUpdateReceiver(IBus bus)
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        /// <summary>
        /// Handle function.
        /// </summary>
        /// <param name="message">Message.</param>
        public async Task Handle(ConfigurationUpdated message)
        {
            // Make the code Async.
            await Task.Run(() =>
            {
                // Later reads of HandlerSettings see the reloaded values, and the logging level in
                // logging.config is switched to the new setting.
                HandlerSettings.RefreshAppSettings();
                _logger.Debug("refreshed configuration after update received at - [{" + DateTime.Now.ToString(CultureInfo.InvariantCulture) + "}]");
            });
        }
    }
}
