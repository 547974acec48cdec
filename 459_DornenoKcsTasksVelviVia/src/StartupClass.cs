using Rebus.Bus;
using static RebusHost;
using System;
using Dorneno.Kcs.Tasks.Messages;

namespace Dorneno.Kcs.Tasks.VelviVia
{
    /// <summary>
    /// Runs once the bus has started and subscribes this endpoint to the task request messages it
    /// handles.
    /// </summary>
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        // The bus which has been configured with queue name, machine name, environment, and other things.
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            _bus.Subscribe<SearchTaskRequest>();
            _bus.Subscribe<SearchRelatedTaskToEntity>();
            _bus.Subscribe<SearchRelatedTaskToNative>();
            _bus.Subscribe<FetchPendingTaskCountRequest>();
        }
    }
}
