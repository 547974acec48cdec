/*
 * Reacts to configuration broadcasts. A general configuration update reloads HandlerSettings on a
 * thread-pool thread. A load-balance update, outside container environments, stores the new
 * load-balance configuration. It then starts the scheduled task due check when this instance runs
 * the scheduler component and automatic reminders are enabled.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Tasks.Cdr
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>, IHandleMessages<LoadBalanceConfigurationUpdated>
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
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
            });
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }

        public async Task Handle(LoadBalanceConfigurationUpdated message)
        {
            if (EnvironmentVariablesManager.IsContainerEnvironment == false)
            {
                LoadBalanceManager.LoadBalanceConfiguration = message.LoadBalanceConfig;
                if (LoadBalanceManager.IsSchedulerComponentEnabled)
                {
                    // The flag is read directly from the stored setting rather than from
                    // HandlerSettings. A missing or unparsable value leaves isSendTaskReminders
                    // false, so no check is scheduled.
                    bool.TryParse(ConfigurationSettings.GetSettingValueByKey("SENDTASKREMINDERSAUTOMATICALLY"), out bool isSendTaskReminders);
                    if (isSendTaskReminders)
                    {
                        // Each qualifying update defers a new scheduler request. That request then
                        // keeps rescheduling itself in CheckTaskDueHandler.
                        await _bus.DeferLocal(Global.GetScheduleTime(), new CheckTaskDueRequest { IsFromScheduler = true });
                    }
                }
            }

            _logger.Debug(string.Format("LoadBalanceConfigurationUpdated: received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
