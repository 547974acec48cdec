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
    /// Resumes the held call for the session and replies to the sender's return address.
    /// </summary>
    public class UnholdCallHandler : IHandleMessages<UnholdCallRequest>
    {
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }

        log4net.ILog _logger;

        public UnholdCallHandler(IBus bus)
        {
            _bus = bus;

            // get a reference to an Log4net logger
            _logger = log4net.LogManager.GetLogger(typeof(UnholdCallHandler));
        }

        /// <summary>
        /// A missing rbs2-corr-id header throws before the call is resumed. Any other exception is
        /// logged and answered with a reply with Success false.
        /// </summary>
        public async Task Handle(UnholdCallRequest message)
        {
            try
            {
                // to respond we use the return address Rebus gave us in the original request message
                UnholdCallResponse response = new UnholdCallResponse()
                {
                    MessageId =  MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                    UniqueId = message.UniqueId,
                    Success = true,
                    CallDto = message.CallDto
                };
                // response has Success true. It goes out only if ResumeCall returns without
                // throwing; otherwise the catch replies with Success false.
                UnholdCallResponse returnMessage = response.InstantiateFrom(message);

                CallManager.Dialer.ResumeCall(message.SessionId);

                // Send the return message explictly to the queue
                await AldevikBus.Send(Bus, message.ReturnAddress, returnMessage);

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                UnholdCallResponse failure = new UnholdCallResponse() { MessageId = MessageContext.Current.Headers["rbs2-corr-id"].ToString(), UniqueId = message.UniqueId, Success = false, CallDto = message.CallDto };
                await AldevikBus.Send(Bus, message.ReturnAddress, failure.InstantiateFrom(message));
            }
        }
    }
}
