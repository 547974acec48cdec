/*
 * Relays single and bulk handle-task requests to subscribers by publishing them again. Before
 * publishing, each handler stamps the message with the correlation id and return address from the
 * current Rebus headers. Both message types go through the same steps, and neither is validated or
 * changed in any other way.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Tasks.Coordinator
{
    public class HandleTaskHandler : IHandleMessages<HandleTaskRequest>, IHandleMessages<BulkHandleTaskRequest>
    {
        #region Fields

        private readonly IBus _bus;

        private ILog _logger;

        #endregion Fields

        #region Constructors

        public HandleTaskHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HandleTaskHandler));
        }

        #endregion Constructors

        #region Public Methods

        public async Task Handle(HandleTaskRequest message)
        {
            // A correlation header that is not a GUID throws a FormatException here, and the
            // message is never published.
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await _bus.Publish(message);
        }

        /// <summary>
        /// The bulk request is stamped and published as one message; its contents are not split or
        /// inspected here.
        /// </summary>
        public async Task Handle(BulkHandleTaskRequest message)
        {
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await _bus.Publish(message);
        }

        #endregion Public Methods
    }
}
