/*
 * Reloads HandlerSettings whenever a ConfigurationUpdated message arrives, so later reads of those
 * settings, such as in CacheUsersHandler, use the new values. The reload and a debug line with an
 * invariant-culture timestamp run on a thread-pool task that the handler awaits.
 */
using Dorneno.Kcs.Core.Messages;
using log4net;
using Newtonsoft.Json.Linq;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Users.Novell
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        ILog _logger;
        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }
        public async Task Handle(ConfigurationUpdated message)
        {
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
                _logger.Debug("refreshed configuration after update received at - [{" + DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}]");
            });
        }
    }
}
