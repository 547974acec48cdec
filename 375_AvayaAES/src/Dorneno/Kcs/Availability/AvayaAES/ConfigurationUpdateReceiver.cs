using System;

using System.Threading.Tasks;
using log4net;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Rebus.Handlers;


namespace Dorneno.Kcs.Availability.AvayaAES
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;

        /// <summary>
        /// Ctor() is used for registering handler at parent service
        /// </summary>
        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        /// <summary>
        /// Runs the reload on the thread pool because RefreshAppSettings is synchronous and calls
        /// out for the settings.
        /// </summary>
        public async Task Handle(ConfigurationUpdated message)
        {
            //call this function here to initiate requests to the framework to receive latest environment variables and their values corresponding to this namespace
            await Task.Run(() =>
            {
                // Reloads settings and applies any change in logging level; this does nothing if
                // the settings were never loaded.
                HandlerSettings.RefreshAppSettings();

                _logger.Debug(
                $"refreshed configuration after update received at - [{{{DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)}}}]");
            });
        }
    }
}
