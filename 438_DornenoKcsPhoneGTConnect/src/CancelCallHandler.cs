/*
 * Handles a CancelCallRequest from the bus. It builds a CancelCallResponse that carries the Rebus
 * correlation id and the request's UniqueId, and asks the GT connector to cancel the call for the
 * request's SessionId. It then sends the response to the request's ReturnAddress. The response
 * goes out only if the cancel returns without throwing.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;
using Message = Dorneno.Kcs.Core.Messages.Message;
using MessageExtension = Dorneno.Kcs.Core.Messages.MessageExtension;

namespace Dorneno.Kcs.Phone.GTConnect
{
    public class CancelCallHandler : IHandleMessages<CancelCallRequest>
    {
        private readonly IBus _bus;

        public IBus Bus => _bus;

        private ILog _logger;

        public CancelCallHandler(IBus bus)
        {
            this._bus = bus;

            _logger = log4net.LogManager.GetLogger(typeof(CancelCallHandler));
        }

        public async Task Handle(CancelCallRequest message)
        {
            try
            {
                // The correlation id comes from the headers of the current Rebus message context,
                // so this lookup only works while a message is being handled. A missing header
                // makes the indexer throw.
                CancelCallResponse cancelresponse = new CancelCallResponse
                {
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = message.UniqueId,
                };

                var strcancelresponse = MessageExtension.InstantiateFrom(cancelresponse, message);
                CallManager.GTConnector.CancelCall(message.SessionId);

                await AldevikBus.Send(Bus, message.ReturnAddress, strcancelresponse);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and rethrown, so a failed cancel is retried by the bus.
                _logger.Error(ex);
                throw;
            }
        }

    }
}
