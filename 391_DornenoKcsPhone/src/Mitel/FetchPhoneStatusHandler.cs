/*
 * Answers a phone status request by looking up the statuses of the phones it lists and sending
 * them back to the address named in the request, with the incoming Rebus correlation id as its
 * message id. When status monitoring is switched off in the handler settings, nothing is sent and
 * the requester gets no reply.
 */
using System;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Global;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.Mitel
{
    public class FetchPhoneStatusHandler : IHandleMessages<FetchPhoneStatusRequest>
    {
        readonly IBus _bus;

        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        #region Constructors
        public FetchPhoneStatusHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchPhoneStatusHandler));
        }
        #endregion

        /// <summary>
        /// Any exception, including a missing correlation header, is logged and swallowed, so the
        /// handler returns normally and Rebus never sees a failure to retry.
        /// </summary>
        public async Task Handle(FetchPhoneStatusRequest message)
        {
            _logger.Debug(">>FetchStatusRequest");

            try
            {

                if (HandlerSettings.EnablePhoneStatusMonitoring)
                {
                    var response = new FetchPhoneStatusResponse
                    {
                        MessageId = MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                        UniqueId = message.UniqueId,
                        StatusList = PhoneHelper.GetPhoneStatus(message.StatusList),
                    }.InstantiateFrom(message);

                    await AldevikBus.Send(Bus, message.ReturnAddress, response);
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
