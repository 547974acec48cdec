/*
 * Forwards each FullTextSearchEmailRequest by publishing it unchanged on the bus; no search
 * happens in this handler, and a publish exception propagates uncaught to Rebus.
 */
using log4net;
using Rebus.Bus;
using System.Threading.Tasks;
using Dorneno.Kcs.Email.Messages;
using Rebus.Handlers;

namespace Dorneno.Kcs.Email.Coordinator
{
    public class FullTextSearchEmailHandler : IHandleMessages<FullTextSearchEmailRequest>
    {
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }
        private ILog _logger;

        public FullTextSearchEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FullTextSearchEmailHandler));
        }

        public async Task Handle(FullTextSearchEmailRequest message)
        {
            await Bus.Publish(message);
        }
    }
}
