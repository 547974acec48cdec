/*
 * Reacts to a ConfigurationUpdated message from the bus. It reloads this handler's settings
 * through HandlerSettings.RefreshAppSettings and then writes a debug line with the local time in
 * invariant format.
 */
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.GTConnect
{
    [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1313:ParameterNamesMustBeginWithLowerCaseLetter", Justification = "Reviewed.")]
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        private ILog _logger;

        public ConfigurationUpdateReceiver(IBus bus)
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
        }

        public async Task Handle(ConfigurationUpdated message)
        {
            // The reload runs as a thread-pool task and is awaited, so the log line below is
            // written only after the settings have been re-read.
            await Task.Run(() =>
                    HandlerSettings.RefreshAppSettings()
                );

            _logger.DebugFormat("Refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
