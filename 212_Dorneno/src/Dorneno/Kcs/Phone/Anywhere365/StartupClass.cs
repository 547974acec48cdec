using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using System;

namespace Dorneno.Kcs.Phone.Anywhere365
{
    /// <summary>
    /// StartupClass *** This class runs after the Rebus bus has started.
    /// </summary>
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        /// <summary>
        /// Bus
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Initializes a new instance of the <see cref="StartupClass" /> class.
        /// </summary>
        /// <param name="bus">bus</param>
        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Start method
        /// </summary>
        public void Start()
        {
            StartUpActivities activities = new StartUpActivities();
            activities.Start(_bus);
        }
    }

    /// <summary>
    /// Start up activities.
    /// </summary>
    public class StartUpActivities
    {
        /// <summary>
        /// Logger.
        /// </summary>
        private readonly ILog _logger = LogManager.GetLogger(typeof(StartUpActivities));

        #region Start/Stop service
        /// <summary>
        /// Start activity
        /// </summary>
        /// <param name="bus">IBus</param>
        public void Start(IBus bus)
        {
            //Subscribing for events when bus object is created. 
            bus.Subscribe<PickupCallRequest>();
            // Each subscribed request type needs a matching handler registered in the container,
            // or the messages arrive with nothing to handle them.
            bus.Subscribe<RegisterPeerRequest>();
            bus.Subscribe<UnregisterPeerRequest>();
            bus.Subscribe<UpdatePhoneStatus>();

            // The bus must be set on CallManager before the stored monitor list is processed and
            // before the HTTP host starts, since both may lead to CallManager sending messages.
            CallManager.Bus = bus;
            CallManager.StopMonitorOnDeviceFromFile();
            ApiSelfHost.Start();
        }

        /// <summary>
        /// Stop activity
        /// </summary>
        /// <param name="bus">IBus</param>
        public void Stop(IBus bus)
        {
            // Stop is not called by StartupClass; whoever stops the service must call it to
            // release registered extensions.
            CallManager.UnregisterAllExtensions();
        }

        #endregion
    }
}
