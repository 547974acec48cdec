/*
 * Handles an unregister request. A new CallManager is asked to unregister the extension for the
 * session, and the result goes back as Success to the request's return address. Any exception is
 * logged and answered with Success false.
 */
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
    public class UnregisterPeerHandler : IHandleMessages<UnregisterPeerRequest>
    {
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }

        log4net.ILog _logger;

        public UnregisterPeerHandler(IBus bus)
        {
            _bus = bus;

            //Get a reference to an Log4net logger
            _logger = log4net.LogManager.GetLogger(typeof(UnregisterPeerHandler));
        }

        public async Task Handle(UnregisterPeerRequest message)
        {
            try
            {
                // In the initializer below, MessageId is read before UnregisterPeer runs. A
                // missing rbs2-corr-id header therefore throws before anything is unregistered.
                CallManager callManager = new CallManager(_bus);
                // to respond we use the return address Rebus gave us in the original request message
                UnregisterPeerResponse response = new UnregisterPeerResponse()
                {
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                    UniqueId = message.UniqueId,
                    Success = callManager.UnregisterPeer(message.Extension, message.SessionId)
                };
                // The reply goes out whether UnregisterPeer returned true or false; only an
                // exception changes the path.
                UnregisterPeerResponse returnMessage = response.InstantiateFrom(message);
                
                // Send the return message explictly to the queue
                await AldevikBus.Send(Bus, message.ReturnAddress, returnMessage);

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // A missing rbs2-corr-id header throws here again, and then the exception leaves
                // the handler with no reply sent.
                UnregisterPeerResponse failure = new UnregisterPeerResponse() { MessageId = MessageContext.Current.Headers["rbs2-corr-id"].ToString(), UniqueId = message.UniqueId, Success = false };
                await AldevikBus.Send(Bus, message.ReturnAddress, failure.InstantiateFrom(message));
            }
        }
    }
}
