/*
 * Reacts to a ConfigurationUpdated bus message by reloading this handler's cached settings on a
 * thread-pool task and then logging the reload time in invariant culture.
 */
using System;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
using log4net;
using System.Globalization;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Documents.Eduarte
{
    public class ConfigurationUpdateReceiver: IHandleMessages<ConfigurationUpdated>
    {

        private ILog _logger;
        public ConfigurationUpdateReceiver()
        {
            this._logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }
        public async Task Handle(ConfigurationUpdated message)
        {
            await Task.Run(() =>
            {
                // The reload also updates the log level in logging.config from the old and new
                // LOGGINGLEVEL values.
                HandlerSettings.RefreshAppSettings();
                _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
            });
        }


    }
}
