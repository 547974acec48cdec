using System;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Documents.Coordinator
{
    public class AddAsDocumentHandler : IHandleMessages<AddDocumentAsContactHistoryRequest>, IHandleMessages<AddDocumentAsTaskRequest>
    {

        private readonly IBus _bus;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public AddAsDocumentHandler(IBus bus)
        {
            _bus = bus;
        }

        public async System.Threading.Tasks.Task Handle(AddDocumentAsContactHistoryRequest message)
        {
            // JPROF-5622: Unique id is added back so that the exchange for that transaction is named as the unique guid else the exchange is named as correlation id.
            message.UniqueId = Guid.NewGuid().ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await Bus.Publish(message);
        }

        public async System.Threading.Tasks.Task Handle(AddDocumentAsTaskRequest message)
        {
            message.UniqueId = Guid.NewGuid().ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await Bus.Publish(message);
        }
    }
}
