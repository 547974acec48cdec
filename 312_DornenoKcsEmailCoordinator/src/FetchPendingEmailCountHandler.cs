/*
 * Passes each FetchPendingEmailCountRequest on by publishing it unchanged on the bus; nothing is
 * answered here, and a publish exception is neither caught nor logged, so it propagates to Rebus.
 */
using System.Threading.Tasks;
using log4net;
using Dorneno.Kcs.Email.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Email.Coordinator
{
    public class FetchPendingEmailCountHandler:IHandleMessages<FetchPendingEmailCountRequest>
    {
        private readonly IBus _bus;

        public IBus Bus
        {
            get { return _bus; }
        }
      
        private ILog _logger;

        public FetchPendingEmailCountHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchPendingEmailCountHandler));
        }

        public async Task Handle(FetchPendingEmailCountRequest message)
        {
            await Bus.Publish(message);
        }
      
    }
}
