using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
using System.Globalization;

namespace Dorneno.Kcs.Documents.Corsa
{
    /// <summary>
    /// Incoming message handler for the ConfigurationUpdated client interface.
    ///
    /// Action:
    /// This handler will refresh the current application settings.
    /// </summary>
    public class  ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        ILog _logger;

        public ConfigurationUpdateReceiver()
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }
        public async Task Handle(ConfigurationUpdated message)
        {
             await Task.Run(
                () =>
                {
                    // The refresh runs on a thread-pool task so the bus worker is not blocked
                    // while settings reload; any exception from it surfaces through the awaited
                    // task.
                    HandlerSettings.RefreshAppSettings();
                    // The timestamp uses the invariant culture so log lines read the same whatever
                    // the machine's regional settings are.
                    _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
                });
        }
    }
}
