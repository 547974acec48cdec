/*
 * Registers an extension for a session through CallManager.RegisterPeer, passing the logged-on
 * user found for that session, and replies to the sender with the result.
 */
using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Phone.Global;
using Dorneno.Kcs.Core.Messages;
using Rebus.Pipeline;
using System.Security;

namespace Dorneno.Kcs.Phone.Csta
{
    public class RegisterPeerHandler : Rebus.Handlers.IHandleMessages<RegisterPeerRequest>
    {
        private readonly IBus _bus;
        private ILog _logger = null; 
        public RegisterPeerHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(RegisterPeerHandler));
        }

        public async Task Handle(RegisterPeerRequest message)
        {
            try
            {
                // The user lookup runs before the response is built, so a lookup that throws goes
                // straight to the failure reply.
                var logonUser = PhoneHelper.GetLogOnUserBySessionId(message.SessionId);
                var response = new RegisterPeerResponse {MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = message.UniqueId};
                // Success is RegisterPeer's own boolean result, so a registration refused without
                // an exception still gets a normal reply, with Success false.
                response.Success = CallManager.RegisterPeer(message.Extension, message.SessionId, logonUser);
                
                RegisterPeerResponse registerPeerResponse = response.InstantiateFrom<RegisterPeerRequest, RegisterPeerResponse>(message);
                await AldevikBus.Send(_bus, message.ReturnAddress, registerPeerResponse);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                var failedResponse = new RegisterPeerResponse {MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = message.UniqueId};
                RegisterPeerResponse failedRegisterPeerResponse = failedResponse.InstantiateFrom<RegisterPeerRequest, RegisterPeerResponse>(message);
                // Success is set after InstantiateFrom, on the object that is actually sent.
                failedRegisterPeerResponse.Success = false;
                await AldevikBus.Send(_bus, message.ReturnAddress, failedRegisterPeerResponse);
            }
        }      
    }
}
