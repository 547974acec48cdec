/*
 * Handles LoadBalanceConfigurationUpdated messages by replacing the shared load-balance
 * configuration held in LoadBalanceManager, and runs startup activities only when that change
 * turns the cloud sync component on.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Globalization;
using Dorneno.Kcs.Core.Global;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Configuration.CloudSync
{
    public class ConfigurationUpdateReceiver : IHandleMessages<LoadBalanceConfigurationUpdated>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }
        public ConfigurationUpdateReceiver(IBus bus)
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
            _bus = bus;
        }

        /// <summary>
        /// Contains no await, so it runs synchronously and returns a completed task.
        /// </summary>
        public async Task Handle(LoadBalanceConfigurationUpdated message)
        {
            // update LoadBalanceManager static variable to reload it at run time.
            bool isCurrentlyEnabled = LoadBalanceManager.IsCloudSyncComponentEnabled;
            // The enabled flag is read before this assignment so the old and new states can be
            // compared.
            LoadBalanceManager.LoadBalanceConfiguration = message.LoadBalanceConfig;
            // Only a false-to-true change starts StartUpActivities; true to true, true to false
            // and false to false just log.
            if (isCurrentlyEnabled != LoadBalanceManager.IsCloudSyncComponentEnabled && LoadBalanceManager.IsCloudSyncComponentEnabled)
            {
                StartUpActivities act = new StartUpActivities();
                act.Start(_bus);
            }
            else
                _logger.Debug("LoadBalanceConfigurationUpdated: Cloud sync component state is same as previous or disabled so do not process anything");
            _logger.Debug(String.Format("LoadBalanceConfigurationUpdated: received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));

        }
    }
}
