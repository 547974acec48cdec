using System.Globalization;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;

namespace Dorneno.Kcs.Persons.StUF0204
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;

        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        /// <summary>
        /// Reloads the settings, and with them the logging level, when configuration changes are
        /// announced on the bus.
        /// </summary>
        public async Task Handle(ConfigurationUpdated message)
        {
            await Task.Run(() =>
            {
                //code to be executed on update
                HandlerSettings.RefreshAppSettings();
            });
            // The logged time is local time in invariant culture format.
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", System.DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
