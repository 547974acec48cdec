/*
 * Once the bus has started, Start subscribes it to seven person request message types, so that
 * published messages of those types are delivered to this endpoint's handlers, including the two
 * related-person search handlers.
 */
using Dorneno.Kcs.Persons.Messages;
using Rebus.Bus;
using static RebusHost;


namespace Dorneno.Kcs.Persons.Cdr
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
            _bus.Subscribe<SearchPersonRequest>();
            _bus.Subscribe<FetchPersonDetailRequest>();
            _bus.Subscribe<CreateOrUpdatePersonRequest>();
            _bus.Subscribe<SearchRelatedPersonToNative>();
            _bus.Subscribe<SearchRelatedRepresentativeRequest>();
            _bus.Subscribe<DeletePersonRequest>();
            _bus.Subscribe<MergePersonRequest>();
        }
    }
}
