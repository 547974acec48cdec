/*
 * Runs once the Rebus bus has started and subscribes it to three task search message types, so
 * published requests of those types reach this service.
 */
using RebusHost;

namespace Dorneno.Kcs.Tasks.Exchange
{
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly Rebus.Bus.IBus _bus;
        public StartupClass(Rebus.Bus.IBus bus)
        {
            this._bus = bus;
        }

        public void Start()
        {
            _bus.Subscribe<Messages.SearchTaskRequest>();
            _bus.Subscribe<Messages.SearchRelatedTaskToEntity>();
            _bus.Subscribe<Messages.SearchRelatedTaskToNative>();
        }
    }
}
