/*
 * Reloads HandlerSettings whenever a ConfigurationUpdated message arrives, so later handler runs
 * read the new values.
 */
using log4net;
using Rebus.Bus;
using System.Threading.Tasks;
using Rebus.Handlers;
using System;
using Dorneno.Kcs.Core.Messages;
using System.Globalization;

namespace Dorneno.Kcs.Employees.Lync
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        ILog _logger;

        public ConfigurationUpdateReceiver(IBus bus)
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            //Run it on Thread Pool because it is a long running task.
            await Task.Run(()=> HandlerSettings.RefreshAppSettings());

            // The invariant culture keeps the logged timestamp format the same whatever the
            // server's locale.
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
