/*
 * Reacts to each ConfigurationUpdated message from the bus by reloading the handler settings and
 * writing a debug entry stamped with the local time in invariant-culture format. The reload and
 * the log call run together on a thread-pool task that the handler awaits.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System.Globalization;
using ConfigurationUpdated = Dorneno.Kcs.Core.Messages.ConfigurationUpdated;
using System;
using System.Threading.Tasks;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Links.Cdr
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        ILog _logger;
        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }
        public async Task Handle(ConfigurationUpdated message)
        {
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
                _logger.Debug(String.Format("refreshed configuration after update received at - [{0}]" , DateTime.Now.ToString(CultureInfo.InvariantCulture)));
            });
        }
    }
}
