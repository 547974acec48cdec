/*
 * Handles ConfigurationUpdated bus messages by running HandlerSettings.RefreshAppSettings on a
 * thread-pool thread and awaiting it, then writes a debug line with the local time in invariant
 * format. An exception thrown by the refresh propagates out of Handle, so the bus sees the
 * failure.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Phone.Mitel
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;

        public ConfigurationUpdateReceiver(IBus bus)
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
            });
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
