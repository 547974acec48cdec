/*
 * Receives phone control requests and republishes each on the bus after stamping it with the
 * correlation id and return address of the incoming message. These cover call placing, pickup,
 * hold, transfer and hangup, peer registration, status updates and status queries. Place and
 * transfer targets get a prefix applied first. Peer registrations also record the sender's return
 * address on the extension.
 */
#region

using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Global;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

#endregion

namespace Dorneno.Kcs.Phone.Coordinator
{
    public class PhoneHandler : 
        IHandleMessages<RefuseCallRequest>,
        IHandleMessages<CancelCallRequest>,
        IHandleMessages<HangupCallRequest>,
        IHandleMessages<HoldCallRequest>,
        IHandleMessages<PickupCallRequest>,
        IHandleMessages<PlaceCallRequest>,
        IHandleMessages<RegisterPeerRequest>,
        IHandleMessages<TransferCallRequest>,
        IHandleMessages<UnholdCallRequest>,
        IHandleMessages<UnregisterPeerRequest>,
        IHandleMessages<UpdatePhoneStatus>,
        IHandleMessages<FetchPhoneStatusRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus { get { return _bus; } }

        public PhoneHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PhoneHandler));
        }
        
        public async Task Handle(RefuseCallRequest message)
        {
            await HandlePhoneMessage(message);
        }

        public async Task Handle(CancelCallRequest message)
        {
            await HandlePhoneMessage(message);
        }

        public async Task Handle(UnregisterPeerRequest message)
        {
            await HandlePhoneMessage(message);
        }

        public async Task Handle(UnholdCallRequest message)
        {
            await HandlePhoneMessage(message);
        }

        public async Task Handle(TransferCallRequest message)
        {
            // The target passes through ApplyPrefix before publishing, as for PlaceCallRequest.
            message.Target = message.Target.ApplyPrefix();
            await HandlePhoneMessage(message);
        }

        public async Task Handle(RegisterPeerRequest message)
        {
            if (message.Extension != null)
            {
                // The sender's address is also stored as the extension's ObjectSource. Without an
                // extension, only HandlePhoneMessage sets the return address.
                message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
                _logger.Debug("hub address : " + message.ReturnAddress);
                //To support remote monitoring of PhoneAddin(WinForms Process) from KCS.DiagnosticUtils
                message.Extension.ObjectSource = message.ReturnAddress;
            }
            await HandlePhoneMessage(message);
        }

        public async Task Handle(PickupCallRequest message)
        {
            await HandlePhoneMessage(message);
        }

        public async Task Handle(HoldCallRequest message)
        {
            await HandlePhoneMessage(message);
        }

        public async Task Handle(HangupCallRequest message)
        {
            await HandlePhoneMessage(message);
        }

        public async Task Handle(PlaceCallRequest message)
        {
            message.Target = message.Target.ApplyPrefix();
            await HandlePhoneMessage(message);
        }

        public async Task Handle(UpdatePhoneStatus message)
        {
            await HandlePhoneMessage(message);
        }

        public async Task Handle(FetchPhoneStatusRequest message)
        {
            await HandlePhoneMessage(message);
        }



        /// <summary>
        /// Shared by every Handle method: it stamps the message and publishes the same instance, so
        /// subscribers act on it and no reply is sent from here.
        /// </summary>
        private async Task HandlePhoneMessage(Message message)
        {
            //Setting unique Id to capture message transaction
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];

            await _bus.Publish(message);
        }
    }
}
