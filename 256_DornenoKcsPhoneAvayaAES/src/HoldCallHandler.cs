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
    /// Handles a hold request: holds the session's call through CallManager.Dialer, then replies to
    /// the sender's return address.
    /// </summary>
    public class HoldCallHandler : IHandleMessages<HoldCallRequest>
    {
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }

        log4net.ILog _logger;
 
        public HoldCallHandler(IBus bus)
        {
            _bus = bus;

            // get a reference to an Log4net logger
            _logger = log4net.LogManager.GetLogger(typeof(HoldCallHandler));
        }

        /// <summary>
        /// Reading rbs2-corr-id throws when the header is missing, before anything is held. Any
        /// other exception is logged and answered with a reply with Success false.
        /// </summary>
        public async Task Handle(HoldCallRequest message)
        {
            try
            {
                // to respond we use the return address Rebus gave us in the original request message
                HoldCallResponse response = new HoldCallResponse()
                {
                    MessageId =  MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                    UniqueId = message.UniqueId,
                    Success = true,
                    CallDto = message.CallDto
                };

                // Success is already true here. If HoldCall throws, this reply is not sent; the
                // catch below replies with Success false.
                CallManager.Dialer.HoldCall(message.SessionId);

                // Send the return message explictly to the queue
                await AldevikBus.Send(Bus, message.ReturnAddress, response);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                HoldCallResponse failure = new HoldCallResponse() { MessageId = MessageContext.Current.Headers["rbs2-corr-id"].ToString(), UniqueId = message.UniqueId, Success = false, CallDto = message.CallDto };
                await AldevikBus.Send(Bus, message.ReturnAddress, failure);
            }
        }
    }
}
