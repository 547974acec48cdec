/*
 * Calls HandlerSettings.RefreshAppSettings whenever a ConfigurationUpdated message arrives, doing
 * the work on a thread-pool task and logging the local time of the refresh in invariant culture.
 */
using log4net;
using Dorneno.Kcs.Core.Messages;
using Rebus.Handlers;
using System;
using System.Globalization;
using System.Threading.Tasks;



namespace Dorneno.Kcs.Employees.Adfs
{
    /// <summary>
    /// Picked up by HandlerInstaller's scan of this assembly and created anew for each message.
    /// </summary>
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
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
                _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]",
                 DateTime.Now.ToString(CultureInfo.InvariantCulture)));
            });
        }
    }
}
