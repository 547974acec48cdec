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
    /// Dials Target for the session and replies to the sender's return address.
    /// </summary>
    public class PlaceCallHandler : IHandleMessages<PlaceCallRequest>
    {
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }

        log4net.ILog _logger;

        public PlaceCallHandler(IBus bus)
        {
            _bus = bus;

            //Get a reference to an Log4net logger
            _logger = log4net.LogManager.GetLogger(typeof(PlaceCallHandler));
        }

        /// <summary>
        /// A missing rbs2-corr-id header throws before anything is dialed. All exceptions are
        /// logged and swallowed, so the message counts as handled and no reply is sent.
        /// </summary>
        public async Task Handle(PlaceCallRequest message)
        {
            try
            {
                // to respond we use the return address Rebus gave us in the original request message
                PlaceCallResponse response = new PlaceCallResponse()
                {
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = message.UniqueId
                };
                // returnMessage, from InstantiateFrom, is what gets sent, not response.
                PlaceCallResponse returnMessage = response.InstantiateFrom(message);
                // The reply is sent only after DialNumber returns without throwing.
                CallManager.Dialer.DialNumber(message.SessionId, message.Target);

                // Send the return message explictly to the queue
                await AldevikBus.Send(Bus, message.ReturnAddress, returnMessage);

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
