/*
 * Handles an UnholdCallRequest by asking EventSenderToHps to unhold the call for the request's
 * session. It then replies to the request's ReturnAddress with an UnholdCallResponse carrying the
 * request's UniqueId and CallDto, the Rebus correlation id, and the outcome in Success.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Phone.Hps
{
    public class UnholdCallHandler : IHandleMessages<UnholdCallRequest>
    {
        #region Variables

        private readonly IBus _bus;
        private ILog _logger;

        #endregion

        #region Properties
        /// <summary> 
        /// Gets the Bus instance 
        /// </summary> 
        public IBus Bus => _bus;


        #endregion Properties

        #region Constructor

        public UnholdCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(UnholdCallHandler));
        }
       

        #endregion Constructor

        #region Method

        /// <summary>
        /// Exceptions are logged and answered with a reply with Success false.
        /// </summary>
        public async Task Handle(UnholdCallRequest message)
        {
            try
            { 
                var response = new UnholdCallResponse().InstantiateFrom(message);
                response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                response.UniqueId = message.UniqueId;
                response.CallDto = message.CallDto;

                EventSenderToHps unholder = new EventSenderToHps();
                // Success is whatever SendUnholdCall returns, so a false result still produces a
                // normal reply rather than taking the failure path.
                response.Success = unholder.SendUnholdCall(message.SessionId);

                await AldevikBus.Send(Bus, message.ReturnAddress, response);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The failure reply fills the same correlation fields as the success path so the
                // requester can match it. An exception thrown while sending it is not caught here.
                UnholdCallResponse failure = new UnholdCallResponse { MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, CallDto = message.CallDto, Success = false }.InstantiateFrom(message);
                await AldevikBus.Send(Bus, message.ReturnAddress, failure);
            }
        }

      
        #endregion Method
    }

    
}
