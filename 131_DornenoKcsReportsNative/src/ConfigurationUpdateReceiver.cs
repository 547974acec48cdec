/*
 * Handles two bus messages about configuration changes. On ConfigurationUpdated it reloads the
 * application settings and, when the message names the handler it came from, drops that handler's
 * cached settings. On LoadBalanceConfigurationUpdated outside a container environment it stores
 * the new load-balance configuration and, if the scheduler component is enabled, sends four
 * scheduled-report messages to this endpoint one after another. Both handlers log a debug line
 * with an invariant-culture timestamp.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Globalization;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Reports.Native
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>, IHandleMessages<LoadBalanceConfigurationUpdated>
    {
        public ConfigurationUpdateReceiver(IBus bus)
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
            _bus = bus;
        }
        private ILog _logger;
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; }}
        /// <summary>
        /// Contains no await, so the whole handler runs synchronously inside the returned task.
        /// </summary>
        public async Task Handle(ConfigurationUpdated message)
        {
            HandlerSettings.RefreshAppSettings();
            if (!string.IsNullOrEmpty(message.FromHandler))
            {
                // An empty or null FromHandler skips this step, and only the general settings
                // refresh takes effect.
                Dorneno.Kcs.Configuration.ConfigurationSettings.RemoveCacheSettings(message.FromHandler);
            }
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }

        public async Task Handle(LoadBalanceConfigurationUpdated message)
        {
            // In a container environment, the new configuration is neither stored nor acted on,
            // and only the log line below is written.
            if (Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.IsContainerEnvironment == false)
            {
                Dorneno.Kcs.Configuration.LoadBalanceManager.LoadBalanceConfiguration = message.LoadBalanceConfig;
                if (Dorneno.Kcs.Configuration.LoadBalanceManager.IsSchedulerComponentEnabled)
                {
                    // Each send is awaited before the next, so the reports are queued in this
                    // order, and a failed send stops the later ones and skips the log line.
                    await Bus.SendLocal(new Messages.ScheduledReportMessage
                    {
                        ReportType = Dtos.ReportType.MessageCountPerformanceReport
                    });
                    await Bus.SendLocal(new Messages.ScheduledReportMessage
                    {
                        ReportType = Dtos.ReportType.WorkloadReport
                    });
                    await Bus.SendLocal(new Messages.ScheduledReportMessage
                    {
                        ReportType = Dtos.ReportType.CallReport
                    });
                    await Bus.SendLocal(new Messages.ScheduledReportMessage
                    {
                        ReportType = Dtos.ReportType.CapacityReport
                    });
                }
            }
            _logger.Debug(string.Format("LoadBalanceConfigurationUpdated: received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
