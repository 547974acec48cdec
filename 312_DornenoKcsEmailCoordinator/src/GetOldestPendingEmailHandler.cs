/*
 * Republishes each GetOldestPendingEmailRequest unchanged on the bus without any lookup of its
 * own; there is no null check or catch, so publish exceptions propagate to Rebus.
 */
using log4net;
using Rebus.Bus;
using System.Threading.Tasks;
using Dorneno.Kcs.Email.Messages;
using Rebus.Handlers;

namespace Dorneno.Kcs.Email.Coordinator
{
    public class GetOldestPendingEmailHandler : IHandleMessages<GetOldestPendingEmailRequest>
    {
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }
        private ILog _logger;

        public GetOldestPendingEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(GetOldestPendingEmailHandler));
        }

        public async Task Handle(GetOldestPendingEmailRequest message)
        {
            await Bus.Publish(message);
        }
    }
}
