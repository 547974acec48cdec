/*
 * Handles a ConfigurationUpdated bus message by reloading the handler settings on a thread-pool
 * task and, only after that finishes, writing a debug log line stamped with the local time in
 * invariant-culture format.
 */
using log4net;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Persons.Cdr
{
    public class ConfigurationUpdateReceiver : Rebus.Handlers.IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;

        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
            });

            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}
