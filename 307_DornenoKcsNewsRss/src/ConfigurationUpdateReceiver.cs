using log4net;
using Rebus.Events;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Globalization;
using Rebus.Handlers;

namespace Dorneno.Kcs.News.Rss
{

    /// <summary>ConfigurationUpdateReceiver handles the messages when a configuration update is received on the Rebus queue and refreshes the handler configuration.</summary>
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        /// <summary>Logger object</summary>
        private ILog _logger;

        /// <summary>Konstruktor</summary>
        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        
        /// <summary>Handle method for the message. This method refreshes the handler settings.</summary>
        /// <param name="message">Der zu behandelnde Command.</param>
        public async Task Handle(ConfigurationUpdated message)
        {
            // Reloads the settings off the bus thread; the debug line is written only after the
            // reload has finished.
            await Task.Run(() => { HandlerSettings.RefreshAppSettings(); });
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }

    }
}
