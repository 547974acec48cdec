using Dorneno.Kcs.Core.Messages;
using log4net;
using System;
using System.Globalization;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Employees.Embrace
{
    /// <summary>
    /// Reloads handler settings whenever a configuration update message arrives.
    /// </summary>
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        ILog _logger;

        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            // The reload is run on a separate task to avoid blocking the bus worker.
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
            });
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
