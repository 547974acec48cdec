/*
 * Handles FetchPhoneStatusRequest messages from the Rebus bus. When HandlerSettings enables phone
 * status monitoring, it builds a response carrying the current message's correlation id, the
 * request's UniqueId and the statuses from PhoneHelper.GetPhoneStatus. It then sends that response
 * to the request's return address through AldevikBus.Send. When monitoring is off, no reply is
 * sent.
 */
using System;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Global;

namespace Dorneno.Kcs.Phone.Csta
{
    public class FetchPhoneStatusHandler : IHandleMessages<FetchPhoneStatusRequest>
    {
        private readonly IBus _bus;
        private log4net.ILog _logger;

        public FetchPhoneStatusHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchPhoneStatusHandler));
        }

        /// <summary>
        /// This method is used to procees Fetch PhoneStatus Handler Message
        /// </summary>
        /// <param name="message"></param>
        public async System.Threading.Tasks.Task Handle(FetchPhoneStatusRequest message)
        {
            _logger.Debug(">>FetchStatusRequest");

            try
            {
                if (HandlerSettings.EnablePhoneStatusMonitoring)
                {
                    FetchPhoneStatusResponse phoneStatusResponse = new FetchPhoneStatusResponse();
                    // The correlation id is read from the headers of the message being handled; a
                    // missing header throws and ends up in the catch below.
                    phoneStatusResponse.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId].ToString();
                    phoneStatusResponse.UniqueId = message.UniqueId; //Needed for identification for who the message was meant
                    phoneStatusResponse.StatusList = PhoneHelper.GetPhoneStatus(message.StatusList);
                    FetchPhoneStatusResponse response = phoneStatusResponse.InstantiateFrom<FetchPhoneStatusRequest, FetchPhoneStatusResponse>(message);
                    await AldevikBus.Send(_bus, message.ReturnAddress, response);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown, so the message counts as handled and no
                // reply goes out.
                _logger.Error(e);
            }

            _logger.Debug("<<FetchStatusRequest");
        }
    }
}
