using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Documents.InProces
{
    /// <summary>
    /// Reloads handler settings whenever a configuration update event arrives.
    /// </summary>
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private log4net.ILog _logger;
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationUpdateReceiver" /> class.
        /// </summary>
        public ConfigurationUpdateReceiver()
        {
            _logger = log4net.LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        /// <summary>
        /// Handles message.
        /// </summary>
        /// <param name="message">Event to be handled.</param>
        public async Task Handle(ConfigurationUpdated message)
        {
            await Task.Run(() =>
            {
                // The refresh affects later messages, for example whether add operations are
                // allowed.
                HandlerSettings.RefreshAppSettings(); 
                // The timestamp is logged in invariant culture so it reads the same on every host.
                _logger.Debug(string.Format("Refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            });
        }
    }
}
