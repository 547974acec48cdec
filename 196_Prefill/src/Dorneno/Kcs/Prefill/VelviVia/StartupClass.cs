using Dorneno.Kcs.Prefill.Messages;
using log4net;
using Rebus.Bus;

namespace Dorneno.Kcs.Prefill.VelviVia
{
    /// <summary>
    /// This class is used to subscribe to the messages used for Pre-filling.
    /// </summary>
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {

        #region Members
        private readonly IBus _bus;
        private ILog _logger;
        #endregion


        #region Constructors
        /// <summary>
        /// Initializes new instance of the <see cref="StartupClass"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public StartupClass(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(StartupClass));
        }
        #endregion

        #region Implementations

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            // Subscribing to both request types lets this service receive them through the bus
            // when they are published.
            _bus.Subscribe<StartPrefillRequest>();
            _bus.Subscribe<StartContentRequest>();
        }
        #endregion
    }
}
