/*
 * Takes a create-task request, stamps it with the correlation id and return address from the
 * current Rebus message headers, and publishes it again so that subscribers can reply to the
 * original requester.
 */
using System;
using System.Threading.Tasks;

using Rebus.Handlers;
using Rebus.Bus;
using log4net;
using Rebus.Pipeline;
using Dorneno.Kcs.Tasks.Messages;

namespace Dorneno.Kcs.Tasks.Coordinator
{
    public class CreateTaskHandler : IHandleMessages<CreateTaskRequest>
    {
        #region Fields

        private readonly IBus _bus;

        private ILog _logger;

        #endregion Fields

        #region Constructors

        public CreateTaskHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CreateTaskHandler));
        }

        #endregion Constructors

        #region Public Methods

        public async Task Handle(CreateTaskRequest message)
        {
            // Passing the header through Guid turns it into the lowercase hyphenated form and
            // throws if it is not a GUID. A missing header fails at the indexer.
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await _bus.Publish(message);
        }

        #endregion Public Methods
    }
}
