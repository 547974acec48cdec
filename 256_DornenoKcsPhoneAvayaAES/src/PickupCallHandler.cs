using System;
using System.Threading.Tasks;
using Rebus.Activation;
using Rebus.Handlers;
using Rebus.Bus;
using Rebus.Config;
using Rebus.Logging;
using Rebus.Routing.TypeBased;
using Rebus.Transport.InMem;
using Rebus.Routing;
using Rebus.Routing.TransportMessages;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.SupportClasses.Phone;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;

// Please do not change the namespace
// If you like, you can use a different folder structure.

namespace Dorneno.Kcs.Phone.AvayaAES
{
    /// <summary>
    /// Answers the incoming call on the session and replies to the sender's return address.
    /// </summary>
    public class PickupCallHandler : IHandleMessages<PickupCallRequest>
    {
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }

        log4net.ILog _logger;

        public PickupCallHandler(IBus bus)
        {
            _bus = bus;

            //Get a reference to an Log4net logger
            _logger = log4net.LogManager.GetLogger(typeof(PickupCallHandler));
        }

        /// <summary>
        /// A missing rbs2-corr-id header throws before the call is answered. Exceptions are only
        /// logged, so the sender then gets no reply.
        /// </summary>
        public async Task Handle(PickupCallRequest message)
        {
            try
            {
                // to respond we use the return address Rebus gave us in the original request message
                PickupCallResponse response = new PickupCallResponse()
                {
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                    UniqueId = message.UniqueId,
                    CallDto = message.CallDto
                };
                // The message sent is the one InstantiateFrom returns, not response itself.
                // Success is not set here.
                PickupCallResponse returnMessage = response.InstantiateFrom(message);

                // The reply goes out only after AnswerIncomingCall returns without throwing.
                CallManager.Dialer.AnswerIncomingCall(message.SessionId);

                // Send the return message explictly to the queue
                await AldevikBus.Send(Bus, message.ReturnAddress, returnMessage);

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }

        }
    }
}
