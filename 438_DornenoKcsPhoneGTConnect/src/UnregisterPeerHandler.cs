/*
 * Unregisters an extension from a session through a CallManager created for each message, then
 * replies to the ReturnAddress with the outcome. The reply is built only after the unregister call
 * so it can carry its result. If sending the failure reply also fails, that error is logged too,
 * and nothing escapes the handler.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.GTConnect
{
    // Handle the unregisterPeer request message
    public class UnregisterPeerHandler : IHandleMessages<UnregisterPeerRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public UnregisterPeerHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(UnregisterPeerHandler));
        }

        public async Task Handle(UnregisterPeerRequest message)
        {
            try
            {
                // Unlike the other handlers, which go through static CallManager members, this
                // calls UnregisterPeer on a fresh instance bound to this handler's bus.
                CallManager callManager = new CallManager(this._bus);
                
                var responseMessage = new UnregisterPeerResponse();
                responseMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                responseMessage.UniqueId = message.UniqueId;
                // Success reports what UnregisterPeer returned. If it throws, the exception is
                // logged and a reply with Success set to false is sent.
                responseMessage.Success = callManager.UnregisterPeer(message.Extension, message.SessionId);

                var actionMessage = responseMessage.InstantiateFrom(message);
                await Bus.Advanced.Routing.Send(message.ReturnAddress, actionMessage);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The failure path has its own try because reading the correlation header or
                // sending can throw again here, for example when the first error came from the
                // send itself; such an error is logged and dropped.
                try
                {
                    var failureMessage = new UnregisterPeerResponse();
                    failureMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                    failureMessage.UniqueId = message.UniqueId;
                    failureMessage.Success = false;
                    await Bus.Advanced.Routing.Send(message.ReturnAddress, failureMessage.InstantiateFrom(message));
                }
                catch (Exception sendEx)
                {
                    _logger.Error(sendEx);
                }
            }
        }
    }
}
