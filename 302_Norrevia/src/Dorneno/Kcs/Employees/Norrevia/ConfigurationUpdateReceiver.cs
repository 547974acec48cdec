/*
 * Reacts to a ConfigurationUpdated message by reloading this handler's settings on a thread-pool
 * thread through HandlerSettings.RefreshAppSettings, which also applies any new logging level,
 * then logs when the refresh finished.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;
namespace Dorneno.Kcs.Employees.Norrevia
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;

        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            await Task.Run(() => { 
                HandlerSettings.RefreshAppSettings();
            });
            _logger.Debug(String.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
