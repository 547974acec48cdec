using System;
using System.Globalization;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;

namespace Dorneno.Kcs.Products.SimSearch1
{
    /// <summary>
    /// Refreshes the handler settings when a configuration update is received.
    /// </summary>
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;

        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        /// <summary>
        /// Handles the ConfigurationUpdated message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(ConfigurationUpdated message)
        {
            // Runs the reload off the handler thread; the next search message sees the new
            // settings.
            await Task.Run(() => HandlerSettings.RefreshAppSettings());
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
