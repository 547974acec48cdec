/*
 * Passes a phone status update from the bus to CallManager.PublishPhoneStatus, together with the
 * status value the message carries.
 */
using Dorneno.Kcs.Phone.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using log4net;

namespace Dorneno.Kcs.Phone.Basic
{
    public class UpdatePhoneStatusHandler : IHandleMessages<UpdatePhoneStatus>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get => _bus; }

        public UpdatePhoneStatusHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(UpdatePhoneStatusHandler));
        }

        public async Task Handle(UpdatePhoneStatus message)
        {
            try
            {
                await CallManager.PublishPhoneStatus(message, message.PhoneStatusEnum);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Rethrown after logging so the bus sees the failure instead of treating the
                // message as handled.
                throw;
            }
        }
    }
}
