// The GroupWise availability source's start hook, which is not in the first commit: written as its sibling's (069).
using Dorneno.Kcs.Availability.Messages;

namespace Dorneno.Kcs.Availability.GroupWise
{
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        readonly Rebus.Bus.IBus _bus;

        public StartupClass(Rebus.Bus.IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            _bus.Subscribe<SearchEmployeePresenceRequest>();
        }
    }
}
