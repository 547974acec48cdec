/*
 * Handles each ConfigurationUpdated message by running HandlerSettings.RefreshAppSettings on a
 * thread-pool task and awaiting it. It then logs the local time of the refresh in
 * invariant-culture format, wrapped in braces inside square brackets.
 */
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Users.Ldap;
using System.Globalization;

namespace Dorneno.Kcs.Users.Ldap
{
    public class ConfigurationUpdateReceiver: IHandleMessages<ConfigurationUpdated>
    {
        log4net.ILog _logger;
        public ConfigurationUpdateReceiver()
        {
            this._logger = log4net.LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
                _logger.Debug($"refreshed configuration after update received at - [{{{DateTime.Now.ToString(CultureInfo.InvariantCulture)}}}]");
            });
        }
    }
}
