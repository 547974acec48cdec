/*
 * Takes a fetch-detail request, copies the correlation id and the requester's return address from
 * the current Rebus headers onto the message, and republishes it unchanged otherwise. Any failure
 * in parsing or publishing propagates to Rebus.
 */
using System;
using System.Threading.Tasks;
using Rebus.Handlers;
using Rebus.Bus;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using log4net;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Tasks.Coordinator
{
    public class FetchTaskHandler : IHandleMessages<FetchDetailRequest>
    {
        #region Fields

        private readonly IBus _bus;
        private ILog _logger;

        #endregion Fields

        #region Constructors

        public FetchTaskHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchTaskHandler));
        }

        #endregion Constructors

        #region Public Methods

        public async Task Handle(FetchDetailRequest message)
        {
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            // This is the original requester's reply queue, read from the incoming headers, not
            // this coordinator's own queue.
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await _bus.Publish(message);
        }


        #endregion Public Methods
    }
}
