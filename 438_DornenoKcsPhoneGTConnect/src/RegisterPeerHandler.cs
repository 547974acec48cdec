/*
 * Registers an extension for a session only when its id appears in the configured
 * AllowedExtensions list. It then replies to the ReturnAddress with Success set to what
 * CallManager.RegisterPeer returned, or false when the extension is refused or anything throws.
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
    // Handle the registerPeer request message
    public class RegisterPeerHandler : IHandleMessages<RegisterPeerRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public RegisterPeerHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(RegisterPeerHandler));
        }

        public async Task Handle(RegisterPeerRequest message)
        {
            try
            {
                var isPeerRegistered = false;
                bool isExtensionAllowed = false;
                // AllowedExtensions is a pipe-separated list of extension ids; when it is null or
                // empty, every extension is refused.
                string extensions = HandlerSettings.AllowedExtensions;

                if (!string.IsNullOrEmpty(extensions))
                {
                    // Wrapping both sides in pipes makes the match whole-entry: with "101|102" the
                    // list becomes "|101|102|", so id 101 matches "|101|", while id 10 looks for
                    // "|10|" and finds nothing.
                    extensions = "|" + extensions + "|";
                    isExtensionAllowed = extensions.Contains("|" + message.Extension.Id + "|");
                }

                if (isExtensionAllowed)
                {
                    isPeerRegistered = CallManager.RegisterPeer(message.Extension, message.SessionId, message.LogOnName);
                }
                else
                {
                    // A refused extension is only logged; the reply below still goes out, with
                    // Success false.
                    _logger.ErrorFormat("Not allowed to register {0}: not present in list of allowed extensions ({1})", message.Extension.Id, HandlerSettings.AllowedExtensions);
                }
                
                var responseMessage = new RegisterPeerResponse();
                responseMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                responseMessage.UniqueId = message.UniqueId;
                responseMessage.Success = isPeerRegistered;

                var actionMessage = responseMessage.InstantiateFrom(message);
                await Bus.Advanced.Routing.Send(message.ReturnAddress, actionMessage);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Also reached when message.Extension is null, since both branches read its Id.
                var failureMessage = new RegisterPeerResponse { MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, Success = false };
                await Bus.Advanced.Routing.Send(message.ReturnAddress, failureMessage.InstantiateFrom(message));
            }
        }
    }
}
