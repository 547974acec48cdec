using log4net;
using Rebus.Handlers;

namespace Dorneno.Kcs.SystemComponents.AI
{
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Messages;
    using System;
    using System.Threading.Tasks;
    using log4net;

    /// <summary>
    /// Receives Configuration Updated Message
    /// </summary>
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        ILog _logger;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ConfigurationUpdateReceiver()
        {
            this._logger = LogManager.GetLogger(this.GetType());
        }

        /// <summary>
        /// Handles the specified ConfigurationUpdated message
        /// </summary>
        /// <param name="message">The ConfigurationUpdated message to handle</param>
        public async Task Handle(ConfigurationUpdated message)
        {
            // The settings reload is synchronous, so it is pushed to a worker thread and awaited.
            await Task.Run(() =>
            {
                // Has no effect if settings were never loaded in this process; see
                // RefreshAppSettings.
                HandlerSettings.RefreshAppSettings();
                _logger.Debug($"refreshed configuration after update received at - [{DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)}]");
            });
        }
    }
}
