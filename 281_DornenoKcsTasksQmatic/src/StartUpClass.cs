namespace Dorneno.Kcs.Tasks.Qmatic
{
    using Rebus.Bus;
    using Dorneno.Kcs.Tasks.Messages;
    using static RebusHost;

    /// <summary>
    /// Rebus startup class
    /// </summary>
    public class StartUpClass : IWantToRunAfterStartingTheBus
    {
        /// <summary>
        /// A private field provides rebus bus instance registered with aldevik
        /// </summary>
        private readonly Rebus.Bus.IBus _bus;

        /// <summary>
        /// Initializes a new instance of the <see cref="StartUpClass" /> class
        /// </summary>
        /// <param name="bus">Rebus instance initiated by Rebus startup</param>
        public StartUpClass(Rebus.Bus.IBus bus)
        {
            this._bus = bus;
        }

        /// <summary>
        /// A rebus startup handler
        /// </summary>
        public void Start()
        {
            // Runs once the bus has started. Published messages of a type reach this endpoint only
            // after it subscribes to that type here, so any new handled message type that is
            // published must be added to this list.
            this._bus.Subscribe<MakeAppointmentExternalRequest>();
            this._bus.Subscribe<FetchAvailableDateOrTimeRequest>();
            this._bus.Subscribe<FetchAppointmentRelatedLocationRequest>();
            this._bus.Subscribe<FetchAppointmentRelatedServicesRequest>();
            this._bus.Subscribe<SearchRelatedTaskToEntity>();
        }
    }
}
