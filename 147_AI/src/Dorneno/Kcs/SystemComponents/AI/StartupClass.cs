/*
 * Startup hook that gets the bus through its constructor; its Start method, called from Main, does
 * nothing.
 */
using Rebus.Bus;

namespace Dorneno.Kcs.SystemComponents.AI
{
    public class StartupClass : RebusHandlerWithPipeline.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
        }
    }
}
