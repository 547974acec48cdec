/*
 * Handles an UnregisterPeerRequest by passing the extension and session id to
 * CallManager.UnregisterPeer. It then replies to the request's ReturnAddress with an
 * UnregisterPeerResponse carrying the Rebus correlation id, the request's UniqueId and the
 * returned Success.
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
    public class UnregisterPeerHandler : IHandleMessages<UnregisterPeerRequest>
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

        public UnregisterPeerHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(UnregisterPeerHandler));
        }
        #endregion Constructor

        #region Method

        public async Task Handle(UnregisterPeerRequest message)
        {
            try
            {
                var response = new UnregisterPeerResponse().InstantiateFrom(message);
                response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                response.UniqueId = message.UniqueId;
                // A false return from UnregisterPeer is sent as a normal reply with Success false.
                response.Success = CallManager.UnregisterPeer(message.Extension, message.SessionId);

                await AldevikBus.Send(Bus, message.ReturnAddress, response);

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // On any exception the reply still goes out, with Success false and the same
                // correlation id and UniqueId. An exception while sending it is not caught.
                UnregisterPeerResponse failure = new UnregisterPeerResponse { MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, Success = false }.InstantiateFrom(message);
                await AldevikBus.Send(Bus, message.ReturnAddress, failure);
            }
        }

        #endregion Method
    }
}
