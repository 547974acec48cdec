/*
 * Handles ConfigurationUpdated bus messages by reloading the cached handler settings through
 * HandlerSettings.RefreshAppSettings and then writing a debug line with the time.
 */
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;
using System.Threading.Tasks;
using System;

namespace Dorneno.Kcs.Prefill.SimOAuth
{
   
    /// <summary> 
	/// Message handler for ConfigurationUpdated
	/// </summary>
	public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        ILog _logger;

        /// <summary>
        /// constructor
        /// </summary>
        public ConfigurationUpdateReceiver()
        {
            _logger = log4net.LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }
        /// <summary>
        /// On configuration update refreshes
        /// </summary>
        /// <param name="message">ConfigurationUpdated</param>
        /// <returns>Task</returns>
        public async Task Handle(ConfigurationUpdated message)
        {
            // The refresh runs on the thread pool. If it throws, the exception leaves Handle, the
            // bus treats the message as failed, and no debug line is written.
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
            });
            // Invariant culture keeps the logged timestamp format the same whatever the host's
            // regional settings are.
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}
