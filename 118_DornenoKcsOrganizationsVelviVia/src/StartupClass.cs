/*
 * After the bus starts, subscribes it to the six organization request message types, including
 * SearchRelatedOrganizationToNative.
 */
using Dorneno.Kcs.Organizations.Messages;
using Rebus.Bus;

namespace Dorneno.Kcs.Organizations.VelviVia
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
            _bus.Subscribe<SearchOrganizationRequest>();
            _bus.Subscribe<CreateOrganizationRequest>();
            _bus.Subscribe<CreateRepresentativeRequest>();
            _bus.Subscribe<FetchOrganizationDetailRequest>();
            _bus.Subscribe<SearchRelatedOrganizationToEntity>();
            _bus.Subscribe<SearchRelatedOrganizationToNative>();
            
        }

    }
}
