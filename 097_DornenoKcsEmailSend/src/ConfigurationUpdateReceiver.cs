using Dorneno.Kcs.Core.Messages;
using System.Threading.Tasks;
using Rebus.Handlers;
using log4net;
using System;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using System.Globalization;

namespace Dorneno.Kcs.Email.Send
{
    /// <summary>
    /// Subscribe to the ConfigurationUpdated event and call RefreshAppSettings
    /// </summary>
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        /// <summary>
        /// Logger object
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        /// <summary>
        /// Handle the message from the subscriptions
        /// </summary>
        /// <param name="message">message</param>
        public async Task Handle(ConfigurationUpdated message)
        {
            // The refresh and log run on a thread-pool task, so the bus worker waits on it without
            // blocking its own thread.
            await Task.Run(() =>
            {
                // Reloads only if settings were loaded before; otherwise the next property read
                // loads them lazily.
                HandlerSettings.RefreshAppSettings();

                _logger.Debug(string.Format(CultureInfo.InvariantCulture, "refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
            });
        }
    }
}
