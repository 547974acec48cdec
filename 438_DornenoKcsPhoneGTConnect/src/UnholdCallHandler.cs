using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.GTConnect
{
    // Handle the Unhold request message
    public class UnholdCallHandler : IHandleMessages<UnholdCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public UnholdCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(UnholdCallHandler));
        }

        /// <summary>
        /// Success is cleared if ResumeCall throws, and the reply is sent either way.
        /// Any other exception is logged and no reply goes out.
        /// </summary>
        public async Task Handle(UnholdCallRequest message)
        {
            try
            {
                var responseMessage = new UnholdCallResponse();
                // Copies the Rebus correlation id of the incoming message, so the caller can match
                // the reply.
                responseMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                responseMessage.UniqueId = message.UniqueId;
                responseMessage.CallDto = message.CallDto;
                responseMessage.Success = true;

                // Perform any action specific for this request message
                try
                {
                    CallManager.GTConnector.ResumeCall(message.SessionId);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                    responseMessage.Success = false;
                }

                var actionMessage = responseMessage.InstantiateFrom(message);

                await Bus.Advanced.Routing.Send(message.ReturnAddress, actionMessage);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
