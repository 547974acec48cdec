using System;
using System.Globalization;
using System.Threading.Tasks;

using log4net;

using Rebus.Handlers;

using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Documents.VelviVia
{
    /// <summary>
    /// A receiver for the ServiceBus messages defined in Dorneno.Kcs.Core.Messages
    /// The main task of this class is to receive messages and call the equivelant handler to handle the logic.
    /// </summary>
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        #region Fields

        private ILog _logger;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructs the ConfigurationUpdateReceiver.
        /// </summary>
        public ConfigurationUpdateReceiver()
        {
            // Each handler instance takes its log4net logger in the constructor, so every message
            // handled by this receiver logs under this type's name.
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Re-read the configuration settings
        /// </summary>
        /// <param name="message">message representing a update</param>
        public async Task Handle(ConfigurationUpdated message)
        {
            // The refresh runs on a thread-pool task and is awaited, so Handle completes only
            // after the settings have been re-read.
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
                // The timestamp uses the invariant culture, so the log line reads the same
                // whatever the server culture is.
                _logger.Debug($"refreshed configuration after update received at - [{DateTime.Now.ToString(CultureInfo.InvariantCulture)}]");
            });
        }

        #endregion
    }
}
