using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Phone.Cisco
{
    /// <summary>
    /// Logs the agent of the extension in at Finesse for the session and answers with the result,
    /// as the sibling connectors do.
    /// </summary>
    public class RegisterPeerHandler : IHandleMessages<RegisterPeerRequest>
    {
        private readonly IBus _bus;
        private readonly ILog _logger = LogManager.GetLogger(typeof(RegisterPeerHandler));

        public RegisterPeerHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(RegisterPeerRequest message)
        {
            try
            {
                var response = new RegisterPeerResponse { MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = message.UniqueId };
                response.Success = CallManager.RegisterPeer(message.Extension, message.SessionId);
                await AldevikBus.Send(_bus, message.ReturnAddress, response.InstantiateFrom<RegisterPeerRequest, RegisterPeerResponse>(message));
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                var failure = new RegisterPeerResponse { MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = message.UniqueId, Success = false };
                await AldevikBus.Send(_bus, message.ReturnAddress, failure.InstantiateFrom<RegisterPeerRequest, RegisterPeerResponse>(message));
            }
        }
    }

    /// <summary>
    /// Logs the session's agent out of Finesse's notifications and forgets its extension.
    /// </summary>
    public class UnregisterPeerHandler : IHandleMessages<UnregisterPeerRequest>
    {
        private readonly IBus _bus;
        private readonly ILog _logger = LogManager.GetLogger(typeof(UnregisterPeerHandler));

        public UnregisterPeerHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(UnregisterPeerRequest message)
        {
            try
            {
                var response = new UnregisterPeerResponse { MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = message.UniqueId };
                response.Success = CallManager.UnregisterPeer(message.SessionId);
                await AldevikBus.Send(_bus, message.ReturnAddress, response.InstantiateFrom<UnregisterPeerRequest, UnregisterPeerResponse>(message));
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                var failure = new UnregisterPeerResponse { MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = message.UniqueId, Success = false };
                await AldevikBus.Send(_bus, message.ReturnAddress, failure.InstantiateFrom<UnregisterPeerRequest, UnregisterPeerResponse>(message));
            }
        }
    }
}
