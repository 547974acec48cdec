/*
 * Forwards each FetchEmailRequest by publishing it unchanged on the bus. There is no null check or
 * catch, so a publish exception goes straight to Rebus.
 */
using log4net;
using Rebus.Bus;
using System.Threading.Tasks;
using Dorneno.Kcs.Email.Messages;
using Rebus.Handlers;

namespace Dorneno.Kcs.Email.Coordinator
{
    public class FetchEmailHandler : IHandleMessages<FetchEmailRequest>
    {
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }
        private ILog _logger;

        public FetchEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchEmailHandler));
        }

        public async Task Handle(FetchEmailRequest message)
        {
            await Bus.Publish(message);
        }
    }
}
