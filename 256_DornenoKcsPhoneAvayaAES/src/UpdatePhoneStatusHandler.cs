/*
 * Passes a phone status update for a session to the dialer's SetAgentState, with the status enum
 * and code from the message. No reply is sent.
 */
using Dorneno.Kcs.Phone.Global;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.AvayaAES
{
    public class UpdatePhoneStatusHandler : IHandleMessages<UpdatePhoneStatus>
    {
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }

        log4net.ILog _logger;

        public UpdatePhoneStatusHandler(IBus bus)
        {
            _bus = bus;

            // get a reference to an Log4net logger
            _logger = log4net.LogManager.GetLogger(typeof(UpdatePhoneStatusHandler));
        }

        public async Task Handle(UpdatePhoneStatus message)
        {
            try
            {
                _logger.Debug(">>UpdatePhoneStatus");
                // The call runs on a thread-pool thread and is awaited, so its exceptions reach
                // the catch, where they are only logged.
                await Task.Run(() => CallManager.Dialer.SetAgentState(message.SessionId, message.PhoneStatusEnum, message.PhoneStatusCode));
                _logger.Debug("<<UpdatePhoneStatus");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
