/*
 * Applies an UpdatePhoneStatus message by passing its PhoneStatusEnum for the session to
 * GTConnector.SetAgentState; the message is one-way and gets no reply.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.GTConnect
{
    // Handle the UpdatePhoneStatus message
    public class UpdatePhoneStatusHandler : IHandleMessages<UpdatePhoneStatus>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public UpdatePhoneStatusHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(UpdatePhoneStatusHandler));
        }

        public async Task Handle(UpdatePhoneStatus message)
        {
            try
            {
                // Perform any action specific for this request message
                CallManager.GTConnector.SetAgentState(message.SessionId, message.PhoneStatusEnum);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed state change shows up only in the
                // log and the message counts as handled.
                _logger.Error(ex);
            }
        }
    }
}
