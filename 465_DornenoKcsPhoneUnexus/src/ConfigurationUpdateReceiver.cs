namespace Dorneno.Kcs.Phone.Unexus
{
    using System;
    using System.Globalization;
    using System.Threading.Tasks;
    using Dorneno.Kcs.Core.Messages;
    using log4net;
    using Rebus.Bus;
    using Rebus.Handlers;

    /// <summary>
    /// Handler class for configuration update
    /// </summary>
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private readonly ILog _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationUpdateReceiver"/> class.
        /// </summary>
        public ConfigurationUpdateReceiver(IBus bus)
        {
            this._logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        /// <summary>
        /// Handles the inbound message.
        /// </summary>
        /// <param name="message">The incoming message.</param>
        /// <returns>The handled result task.</returns>
        public async Task Handle(ConfigurationUpdated message)
        {
            // The refresh runs on a thread-pool thread, and the log line below is written only
            // after it has completed. This handler has no catch, so an exception from the refresh
            // reaches Rebus.
            await Task.Run(() => { HandlerSettings.RefreshAppSettings(); });
            // The timestamp is local time formatted with the invariant culture.
            _logger.DebugFormat(
                "Refreshed configuration after update received at - [{0}]",
                DateTime.Now.ToString(CultureInfo.InvariantCulture));
        }
    }
}
