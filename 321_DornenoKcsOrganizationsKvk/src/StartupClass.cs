/*
 * Subscribes the bus to five request message types once Rebus has started, so published messages
 * of these types reach this endpoint's handlers.
 */
using Rebus.Bus;

using System;
using Dorneno.Kcs.SupportClasses.AllHandlers;

using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Organizations.Messages;

namespace Dorneno.Kcs.Organizations.Kvk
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
            _bus.Subscribe<FetchOrganizationDetailRequest>();            
            _bus.Subscribe<ProcessBaseInfomationRequest>();
            _bus.Subscribe<CreateOrganizationRequest>();
            _bus.Subscribe<SearchRelatedOrganizationToNative>();
        }
    }
}
