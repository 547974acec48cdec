using Dorneno.Kcs.Phone.Messages;
using Rebus.Bus;

namespace Dorneno.Kcs.Phone.GTConnect
{
    // Implement this interface to run code after the framwork has started
    // This startup class is picked up by the rebushost
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;
        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Runs once the bus has started, so the subscriptions in StartUpActivities can be made at
        /// that point.
        /// </summary>
        public void Start()
        {
            StartUpActivities activities = new StartUpActivities();
            activities.Start(_bus);
        }
    }
}
