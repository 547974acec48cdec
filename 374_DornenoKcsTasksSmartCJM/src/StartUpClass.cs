/*
 * Once the bus has started, subscribes it to FetchAppointmentRelatedLocationRequest and
 * SearchRelatedTaskToEntity, so published messages of both types reach this endpoint.
 */
using Dorneno.Kcs.Tasks.Messages;
using Rebus.Bus;
using System;

namespace Dorneno.Kcs.Tasks.SmartCJM
{
    public class StartUpClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;
        public StartUpClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            _bus.Subscribe<FetchAppointmentRelatedLocationRequest>();
            _bus.Subscribe<SearchRelatedTaskToEntity>();
        }
    }
}
