/*
 * Handles a peer unregistration request from the bus. The result of CallManager.UnregisterPeer for
 * the extension and session is sent to the request's return address, tagged with the correlation
 * id. If that fails, a reply with Success set to false is attempted instead.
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
    public class UnregisterPeerHandler : IHandleMessages<UnregisterPeerRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get => _bus; }

        public UnregisterPeerHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(UnregisterPeerHandler));
        }

        public async Task Handle(UnregisterPeerRequest message)
        {
            try
            {
                UnregisterPeerResponse response = new UnregisterPeerResponse()
                {
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                    UniqueId = message.UniqueId,
                    Success = CallManager.UnregisterPeer(message.Extension, message.SessionId),
                }.InstantiateFrom(message);

                await Bus.Advanced.Routing.Send(message.ReturnAddress, response);

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The fallback reply keeps the requester from waiting. It reads the same header,
                // so a missing header fails here too and is caught below.
                try
                {
                    UnregisterPeerResponse failure = new UnregisterPeerResponse()
                    {
                        MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                        UniqueId = message.UniqueId,
                        Success = false,
                    }.InstantiateFrom(message);

                    await Bus.Advanced.Routing.Send(message.ReturnAddress, failure);
                }
                catch (Exception sendEx)
                {
                    // Logged and swallowed. No exception leaves Handle, so the bus treats the
                    // message as handled.
                    _logger.Error(sendEx);
                }
            }
        }
    }
}
