/*
 * Handles ConfigurationUpdated bus messages by reloading this handler's settings through
 * HandlerSettings.RefreshAppSettings on a thread-pool task. It then logs a debug line stamped with
 * the local time in invariant-culture format.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Tasks.Jcc
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }
        public ConfigurationUpdateReceiver(IBus bus)
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
            _bus = bus;
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            // RefreshAppSettings reloads from the store, and its order of steps lets it do so even
            // on a first call, when nothing is cached yet.
            await Task.Run(() => { HandlerSettings.RefreshAppSettings(); });
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}
