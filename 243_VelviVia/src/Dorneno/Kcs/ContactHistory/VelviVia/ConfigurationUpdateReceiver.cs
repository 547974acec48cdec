/*
 * Handles ConfigurationUpdated bus messages by reloading this namespace's settings in
 * HandlerSettings and logging when the refresh happened.
 */
using System;
using System.Threading.Tasks;
using System.Globalization;
using log4net;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.ContactHistory.VelviVia
{
    //---------------------------------------------------------------------------------------
    public class ConfigurationUpdateReceiver :
         IHandleMessages<ConfigurationUpdated>
    {
        //---------------------------------------------------------------------------------------
        ILog _logger;

        //---------------------------------------------------------------------------------------
        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        /// <summary>
        /// Refresh configuration:
        /// On recieving ConfigurationUpdated event from Configuration.Api, update latest configuration
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(ConfigurationUpdated message)
        {
            // The synchronous refresh runs on a thread-pool task; awaiting it passes any exception
            // from the refresh or the log call back to the bus pipeline.
            await Task.Run(()=>
            {
                // RefreshAppSettings returns without reloading if the settings have never been
                // read, so the first real load still happens lazily on first access.
                HandlerSettings.RefreshAppSettings();
                _logger.Debug(String.Format(@"refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
            });
        }
    }
}
