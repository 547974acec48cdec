/*
 * Transfers the call on the request's session to message.Target, using GTConnect's warm transfer
 * when Attended is set and a plain transfer otherwise; no reply message is sent.
 */
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.GTConnect
{
    // Handle the TransferCall request message
    public class TransferCallHandler : IHandleMessages<TransferCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public TransferCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(TransferCallHandler));
        }

        public async Task Handle(TransferCallRequest message)
        {
            try
            {
                if (message.Attended)
                {
                    CallManager.GTConnector.WarmTransfer(message.SessionId, message.Target);
                }
                else
                {
                    CallManager.GTConnector.Transfer(message.SessionId, message.Target);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the request counts as handled and the
                // requester hears nothing back.
                _logger.Error(ex);
            }
        }
    }
}
