/*
 * Subscribes the bus to the five message types that the handlers in this namespace process; the
 * host calls Start after the bus has started, and removing a line here drops that type's
 * subscription.
 */
using Rebus.Bus;

namespace Dorneno.Kcs.Organizations.StUF02041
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
            _bus.Subscribe<Organizations.Messages.SearchOrganizationRequest>();
            _bus.Subscribe<Organizations.Messages.FetchOrganizationDetailRequest>();
            _bus.Subscribe<Core.Messages.ProcessBaseInfomationRequest>();
            _bus.Subscribe<Organizations.Messages.CreateOrganizationRequest>();
            _bus.Subscribe<Organizations.Messages.SearchRelatedOrganizationToNative>();                
        }
    }
}
