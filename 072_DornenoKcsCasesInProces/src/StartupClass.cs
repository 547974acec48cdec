/*
 * After the bus starts, subscribes it to five request message types so that published requests for
 * case searches, related-case searches, case creation and case-type searches reach this endpoint.
 */
using System;

using RebusHost;
using Rebus.Bus;
using Rebus.Log4Net;
using Dorneno.Kcs.Cases.Messages;

namespace Dorneno.Kcs.Cases.InProces
{
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            _bus.Subscribe<SearchCaseRequest>();
            _bus.Subscribe<SearchRelatedCaseToEntity>();
            _bus.Subscribe<SearchRelatedCaseToNative>();
            _bus.Subscribe<CreateCaseRequest>();
            _bus.Subscribe<SearchCaseTypeRequest>();
        }
    }
}
