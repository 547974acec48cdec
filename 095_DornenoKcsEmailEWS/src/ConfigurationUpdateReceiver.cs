/*
 * Reacts to each ConfigurationUpdated message on a thread-pool task. It first checks for changed
 * multiple-email configuration, then refreshes the handler's application settings, and logs the
 * time of the refresh in invariant culture.
 */
using Microsoft.Exchange.WebServices.Data;
using NHibernate.Impl;
using Rebus.Handlers;
using System;
using System.Globalization;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Core.Messages;
using log4net;

namespace Dorneno.Kcs.Email.EWS
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;
        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }
        /// <summary>
        /// Awaiting Task.Run keeps the handler pending until both calls finish, so an exception
        /// from either reaches Rebus.
        /// </summary>
        public async Task Handle(ConfigurationUpdated message)
        {
            await Task.Run(() =>
            {
                Helper.IsMultipleEmailsConfigurationChanged();
                //subscribed to configration update - refreshed App Settings
                HandlerSettings.RefreshAppSettings();

                _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]",
                    (DateTime.Now).ToString(CultureInfo.InvariantCulture)
                    ));
            });
        }
    }
}
