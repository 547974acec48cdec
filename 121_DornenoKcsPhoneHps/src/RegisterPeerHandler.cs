/*
 * Handles a register-peer request: it looks up the employee logged on under the request's session
 * id through PhoneHelper, registers the requested extension for that session and employee with
 * CallManager, and replies with whether registration succeeded. Any exception is logged and
 * answered with a reply whose Success is false, so the caller hears back unless building or
 * sending that reply throws too.
 */
using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Handlers;
using Rebus.Bus;
using Dorneno.Kcs.Core.Messages;
using Rebus.Pipeline;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Phone.Global;

namespace Dorneno.Kcs.Phone.Hps
{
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
            try{
            RegisterPeerResponse response = new RegisterPeerResponse().InstantiateFrom(message);
            response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            response.UniqueId = message.UniqueId;

            // The employee is passed to RegisterPeer as returned, with no null check here.
            EmployeeDto employee = PhoneHelper.GetLogOnUserBySessionId(message.SessionId);

            response.Success = CallManager.RegisterPeer(message.Extension, message.SessionId, employee);

            await AldevikBus.Send(Bus, message.ReturnAddress, response);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The failure reply carries only the correlation id, unique id and Success false
                // besides what InstantiateFrom brings from the request.
                RegisterPeerResponse failure = new RegisterPeerResponse { MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, Success = false }.InstantiateFrom(message);
                await AldevikBus.Send(Bus, message.ReturnAddress, failure);
            }
        }
    }
}
