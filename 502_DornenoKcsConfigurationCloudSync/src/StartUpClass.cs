/*
 * Drives startup of the cloud sync component once the Rebus bus is running. Start schedules an
 * application info update, waits the configured defer time, and runs the startup activities when
 * the component is enabled. It then starts the six change watchers and subscribes to load balance
 * configuration updates.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Interfaces.Repository;

using Rebus.Bus;
using Rebus.Handlers;
using static RebusHost;
using System.Net;
using log4net;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Configuration.CloudSync
{
    public class StartUpClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;
        private ILog _log;

        public StartUpClass(IBus bus)
        {
            _bus = bus;
            _log = LogManager.GetLogger(typeof(StartUpClass));
        }

        public void Start()
        {
            // With StartUpDeferTime 30, the UpdateApplicationInfo message is deferred 30 seconds
            // and the sleep below blocks this thread for 30000 ms, so both delays elapse together.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new UpdateApplicationInfo());
            // Sets a process-wide callback that accepts a server certificate only when the SSL
            // policy checks reported no errors. It replaces any callback set earlier.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
            System.Threading.Thread.Sleep(RebusConfigSettings.StartUpDeferTime * 1000);
            if (LoadBalanceManager.IsCloudSyncComponentEnabled)
            {
                StartUpActivities startUpActivities = new StartUpActivities();
                startUpActivities.Start(_bus);
            }           

            // The watchers are started whether or not the component is enabled. ReportWatcher,
            // EformWatcher and ReportSchedularWatcher test the flag on each message instead.
            ApplicationSettingWatcher applicationSettingWatcher = new ApplicationSettingWatcher(_bus);
            ConfigurationVariableWatcher configurationVariableWatcher = new ConfigurationVariableWatcher(_bus);
            TaskMailboxWatcher taskMailboxWatcher = new TaskMailboxWatcher();
            ReportWatcher reportWatcher = new ReportWatcher(_bus);
            EformWatcher eFormWatcher = new EformWatcher();
            ReportSchedularWatcher reportSchedularWatcher = new ReportSchedularWatcher();

            applicationSettingWatcher.WatchChangesOnline();
            configurationVariableWatcher.WatchChangesOnline();
            taskMailboxWatcher.WatchChangesOnline();
            reportWatcher.WatchChangesOnline();
            eFormWatcher.WatchChangesOnline();
            reportSchedularWatcher.WatchChangesOnline();
            // The subscription is made last, after every watcher has registered its callback.
            _bus.Subscribe<LoadBalanceConfigurationUpdated>();
        }
    }
}
