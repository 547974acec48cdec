 /*
  * Reloads this handler's settings whenever a configuration-update message arrives and then clears
  * FacebookHelper's shared client list, running both on a thread-pool task before logging the
  * refresh time in invariant culture.
  */
 namespace Dorneno.Kcs.SocialMedia.Facebook
{
    using log4net;
    using Core.Messages;
    using Rebus.Handlers;
    using System;
    using System.Threading.Tasks;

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
                // Refresh HandleSetting Setting on Configuration update
                HandlerSettings.RefreshAppSettings();

                // Runs after the settings reload, so the list is cleared only once the new
                // settings are in place.
                FacebookHelper.ClearSingletonFacebookClientList();
            });
            _logger.Debug(string.Format("Refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}
