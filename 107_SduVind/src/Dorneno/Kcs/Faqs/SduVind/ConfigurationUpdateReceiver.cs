/*
 * Reloads the handler settings whenever a configuration update message arrives, then logs the
 * refresh time in invariant culture. The reload runs as a thread-pool task, and the handler
 * continues only after that task has finished.
 */
using System.Globalization;
using System.Threading.Tasks;

using log4net;

using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;

using Rebus.Handlers;

namespace Dorneno.Kcs.Faqs.SduVind
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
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
                HandlerSettings.RefreshAppSettings();
            });

            this._logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", System.DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
