/*
 * Runs once after the Rebus bus starts. It installs fonts, then starts the self-rescheduling
 * report loop by deferring one ScheduledReportMessage per report type plus a start-up
 * DataSyncMessage, and subscribes to load-balance configuration updates.
 */
using System;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;
using Rebus.Bus;

namespace Dorneno.Kcs.Reports.Native
{
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {

        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            StringFunctions.InstallFonts();

            // The four report messages are staggered one second apart after the configured
            // start-up delay; none of these deferrals is awaited.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new ScheduledReportMessage { ReportType = ReportType.Weekly });
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime + 1), new ScheduledReportMessage { ReportType = ReportType.Monthly });
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime + 2), new ScheduledReportMessage { ReportType = ReportType.Quarterly });
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime + 3), new ScheduledReportMessage { ReportType = ReportType.Daily });

            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new DataSyncMessage { CalledFromStartup = true });

            _bus.Subscribe<LoadBalanceConfigurationUpdated>();
        }
    }
}
