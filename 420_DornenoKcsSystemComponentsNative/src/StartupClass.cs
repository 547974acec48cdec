/*
 * After the bus starts, schedules five maintenance requests to this endpoint's own queue, each
 * marked as coming from startup. They are deferred one second apart, starting at the configured
 * startup delay in seconds, in this order: files, data, saga data, obsolete entries, then data
 * migration. For example, a delay of 10 schedules them at 10, 11, 12, 13 and 14 seconds.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.SystemComponents.Messages;
using Rebus.Bus;
using static RebusHost;
using System;

namespace Dorneno.Kcs.SystemComponents.Native
{
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        #region Private Variables
        private readonly IBus _bus;
        #endregion

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime),
                new CleanupFilesRequest { IsFromStartup = true });
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime + 1),
                new CleanupDataRequest { IsFromStartup = true });
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime + 2),
                new CleanupSagaDataRequest { IsFromStartup = true });
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime + 3),
                new CleanupObsoleteEntriesRequest { IsFromStartup = true });
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime + 4),
                new DataMigrationRequest { IsFromStartup = true });
        }
    }
}
