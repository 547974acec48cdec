/*
 * Reloads this module's cached settings when a ConfigurationUpdated message arrives on the bus.
 * Handle refreshes HandlerSettings away from the dispatch thread and then logs the local receive
 * time in invariant culture.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Globalization;

namespace Dorneno.Kcs.Tasks.SmartCJM
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;

        private readonly IBus _bus;
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public ConfigurationUpdateReceiver(IBus bus)
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
            _bus = bus;
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            // Task.Run moves the synchronous reload, which also changes the logging configuration,
            // onto the thread pool. Because it is awaited, the debug line is written only after
            // the refresh has finished.
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
            });
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
