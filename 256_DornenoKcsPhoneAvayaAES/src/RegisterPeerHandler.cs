/*
 * Handles a peer registration request by checking the extension against a configured allow list.
 * If it is allowed, the extension goes to CallManager.RegisterPeer together with the logged-on
 * employee for the session. Only a refusal or an exception produces a reply, and that reply has
 * Success false. An allowed registration returns without replying from here.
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
    public class RegisterPeerHandler : IHandleMessages<RegisterPeerRequest>
    {
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }

        log4net.ILog _logger;

        public RegisterPeerHandler(IBus bus)
        {
            _bus = bus;

            //Get a reference to an Log4net logger
            _logger = log4net.LogManager.GetLogger(typeof(RegisterPeerHandler));
        }

        public async Task Handle(RegisterPeerRequest message)
        {
            try
            {
                Boolean registerAllowed = true;
                String allowedExtensions = HandlerSettings.AllowedExtensions;
                if (!String.IsNullOrEmpty(allowedExtensions))
                {
                    // A null or empty setting allows every extension. Otherwise both the
                    // pipe-separated list and the id are wrapped in pipes, so only whole entries
                    // match. With "201|202" the text becomes "|201|202|": id 202 matches, while 20
                    // or 01 does not.
                    allowedExtensions = "|" + allowedExtensions + "|";
                    registerAllowed = allowedExtensions.Contains("|" + message.Extension.Id + "|");
                }

                if (registerAllowed)
                {
                    // The employee is looked up by session id and passed on as additional data for
                    // the registration.
                    Dorneno.Kcs.Employees.Dtos.EmployeeDto additionalData = Dorneno.Kcs.Phone.Global.PhoneHelper.GetLogOnUserBySessionId(message.SessionId);

                    CallManager.RegisterPeer(message.Extension, message.SessionId, additionalData);
                    return;
                }
                else
                {
                    // The log shows the raw setting, not the pipe-wrapped copy.
                    _logger.Error(string.Format("Not allowed to register {0}: not present in list of allowed extensions ({1})", message.Extension.Id, HandlerSettings.AllowedExtensions));
                    // to respond we use the return address Rebus gave us in the original request message
                    RegisterPeerResponse response = new RegisterPeerResponse()
                    {
                        MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                        UniqueId = message.UniqueId,
                        Success = false,
                    };
                    RegisterPeerResponse returnMessage = response.InstantiateFrom(message);

                    // Send the return message explictly to the queue
                    await AldevikBus.Send(Bus, message.ReturnAddress, returnMessage);
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // If reading the rbs2-corr-id header is what failed, reading it again here throws
                // too, and the exception leaves the handler without any reply.
                RegisterPeerResponse failure = new RegisterPeerResponse() { MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, Success = false };
                await AldevikBus.Send(Bus, message.ReturnAddress, failure.InstantiateFrom(message));
            }
        }
    }
}
