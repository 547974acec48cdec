/*
 * Answers a phone-status request only when phone status is enabled in the handler settings: the
 * requested status list goes through PhoneHelper.GetPhoneStatus and the result is sent back to the
 * return address under the request's correlation id. When the setting is off, or anything throws,
 * no reply is sent; errors are logged and not rethrown, so the message still counts as handled.
 */
using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Handlers;
using Rebus.Bus;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Core.Messages;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Global;

namespace Dorneno.Kcs.Phone.Hps
{
    public class FetchPhoneStatusHandler : IHandleMessages<FetchPhoneStatusRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus
        {
            get { return _bus; }
        }

        public FetchPhoneStatusHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchPhoneStatusHandler));
        }

        public async Task Handle(FetchPhoneStatusRequest message)
        {
            _logger.Debug(">>FetchStatusRequest");
            try
            {
                // Read from the cached settings on every message, so a configuration refresh takes
                // effect for the next request; a value bool.TryParse cannot read counts as
                // disabled.
                if (HandlerSettings.EnablePhoneStatus)
                {
                    FetchPhoneStatusResponse response = new FetchPhoneStatusResponse();
                    response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"].ToString();
                    response.UniqueId = message.UniqueId;
                    response.StatusList = PhoneHelper.GetPhoneStatus(message.StatusList);
                    // Unlike the other handlers, InstantiateFrom runs here after the fields are
                    // set, and the object it returns is the one that gets sent.
                    FetchPhoneStatusResponse msg = response.InstantiateFrom(message);
                    await AldevikBus.Send(Bus, message.ReturnAddress, msg);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            _logger.Debug("<<FetchStatusRequest");
        }
    }
}
