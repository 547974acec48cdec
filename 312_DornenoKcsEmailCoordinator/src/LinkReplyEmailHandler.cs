/*
 * Republishes each LinkReplyEmailRequest unchanged, but only when a bus was injected; with a null
 * bus the message is dropped without logging, and publish exceptions are not caught here.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Email.Coordinator
{
    public class LinkReplyEmailHandler : IHandleMessages<LinkReplyEmailRequest>
    {
        private readonly IBus _bus;

        public IBus Bus { get { return _bus; } }

        private ILog _logger;

        public LinkReplyEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LinkReplyEmailHandler));
        }

        public async Task Handle(LinkReplyEmailRequest message)
        {
            if (Bus != null)
            {
                await Bus.Publish(message);
            }
        }
    }
}
