/*
 * Handles ConfigurationUpdated messages by reloading HandlerSettings and logging when the reload
 * happened. Handlers such as the employee cache read the new values on their next run.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Security;
using System.Threading.Tasks;


using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;
using Rebus.Serialization;
using Rebus.Serialization.Json;

namespace Dorneno.Kcs.Employees.Delve
{
    public class ConfigurationUpdateReceiver: IHandleMessages<ConfigurationUpdated>
    {
        ILog _logger;       

        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));            
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            // The synchronous refresh runs on a thread-pool task and is awaited, so the log line
            // below is written only after the reload completes.
            await Task.Run(() => HandlerSettings.RefreshAppSettings());

            _logger.Debug($"refreshed configuration after update received at - [{DateTime.Now.ToString(CultureInfo.InvariantCulture)}]");

        }
    }
}
