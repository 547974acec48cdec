/*
 * Handles a peer registration request from the bus. CallManager.RegisterPeer decides success, and
 * the result is sent back to the request's return address, tagged with its correlation id. A
 * failure still produces a reply with Success set to false, so the requester is not left waiting.
 */
using Dorneno.Kcs.Phone.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using log4net;

namespace Dorneno.Kcs.Phone.Basic
{
    public class RegisterPeerHandler : IHandleMessages<RegisterPeerRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get => _bus; }

        public RegisterPeerHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(RegisterPeerHandler));
        }

        public async Task Handle(RegisterPeerRequest message)
        {
            try
            {

                RegisterPeerResponse response = new RegisterPeerResponse()
                {
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = message.UniqueId,
                    Success = CallManager.RegisterPeer(message.Extension, message.SessionId, message.LogOnName),
                }.InstantiateFrom(message);

                await Bus.Advanced.Routing.Send(message.ReturnAddress, response);

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // A fallback reply is sent instead of rethrowing. If the correlation header was
                // the cause, this attempt fails too and is caught below.
                try
                {
                    RegisterPeerResponse failure = new RegisterPeerResponse()
                    {
                        MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                        UniqueId = message.UniqueId,
                        Success = false,
                    }.InstantiateFrom(message);

                    await Bus.Advanced.Routing.Send(message.ReturnAddress, failure);
                }
                catch (Exception sendEx)
                {
                    // Swallowed, so the message still completes without being retried.
                    _logger.Error(sendEx);
                }
            }

        }
    }
}
