namespace Dorneno.Kcs.Phone.Hps
{
    using Dorneno.Kcs.Core.Global;
    using log4net;
    using Rebus;
    using Rebus.Bus;
    using Rebus.Handlers;
    using Dorneno.Kcs.Phone.Messages;    
    using System.Threading.Tasks;

    /// <summary>
    /// Handles refuse-call requests arriving on the bus.
    /// </summary>
    public class RefuseCallHandler : IHandleMessages<RefuseCallRequest>
    {
        /// <summary>
        /// Internal variable for the bus
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Gets the send bus
        /// </summary>
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// Instance of the logger.
        /// </summary>
        private ILog _logger;

        public RefuseCallHandler(IBus bus)
            : base()
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(RefuseCallHandler));
        }

        /// <summary>
        /// The message is accepted and completes without any action being taken on the call.
        /// </summary>
        public async Task Handle(RefuseCallRequest message)
        {
        }

    }
}
