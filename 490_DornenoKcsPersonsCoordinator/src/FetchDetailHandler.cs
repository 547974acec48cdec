/*
 * Passes a person-detail fetch request on to subscribers. It stamps the request with the
 * correlation id and return address of the incoming Rebus message, so whoever answers can reply to
 * the original sender, and then publishes it.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Persons.Coordinator
{
    public class FetchDetailHandler : IHandleMessages<FetchPersonDetailRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get { return _bus; } }

        public FetchDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchDetailHandler));
        }

        public async Task Handle(FetchPersonDetailRequest message)
        {
            // Parsing through Guid makes a missing or non-GUID correlation header throw before
            // anything is published, and it rewrites the id in the standard hyphenated form.
            message.UniqueId = new Guid(Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-return-address"];
            await Bus.Publish(message);
        }
    }
}
