/**********************PURPOSE***********************************************
 * Summary:  This is written to refresh configuration after update received.
 * **********************END***************************************************
 */
using System;
using System.Globalization;
using Rebus.Handlers;
using log4net;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Employees.Atimo
{
    /// <summary>
    /// Reloads this handler's settings and log level when a configuration change is published.
    /// </summary>
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        ILog _logger = null;
        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// Handler method overide 
        /// This methods is called when the event is raised to handle.
        /// all code for handling Configuration Updated message should be in this method.
        /// </summary>
        /// <param name="message">Message object of type ConfigurationUpdated</param>
        /// <returns></returns>
        public async Task Handle(ConfigurationUpdated message)
        {
            // The refresh runs on the thread pool; the next read of HandlerSettings sees the new
            // values.
            await Task.Run(() => HandlerSettings.RefreshAppSettings());
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
