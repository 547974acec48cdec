/*
 * Handles UpdatePhoneStatus by moving the message's session entry between
 * CallManager.MonitoredExtensions and CallManager.BusyExtensions. It then replies to the
 * ReturnAddress with an UpdatePhoneStatusResponse that echoes the status and code and reports
 * Result true. A Busy status takes a monitored session out of monitoring, and any other message
 * for a session held in BusyExtensions puts it back.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Phone.Hps
{
    public class UpdatePhoneStatusHandler : IHandleMessages<UpdatePhoneStatus>
    {
        #region Variables

        private readonly IBus _bus;
        private ILog _logger;

        #endregion

        #region Properties

        public IBus Bus => _bus;

        #endregion Properties

        #region Constructor

        public UpdatePhoneStatusHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(UpdatePhoneStatusHandler));
        }

        #endregion Constructor

        #region Method

        public async Task Handle(UpdatePhoneStatus message)
        {
            try
            {
                _logger.Debug(">>UpdatePhoneStatus HPS");
                // Modify Monitored extension list depending upon the Phone Status.
                if (message.PhoneStatusEnum == PhoneStatusEnum.Busy && CallManager.MonitoredExtensions.ContainsKey(message.SessionId))
                {

                    // The ContainsKey check keeps an entry already in BusyExtensions unchanged,
                    // and the monitored entry is removed either way.
                    if (!CallManager.BusyExtensions.ContainsKey(message.SessionId))
                    {
                        CallManager.BusyExtensions.Add(message.SessionId, CallManager.MonitoredExtensions[message.SessionId]);
                    }
                    CallManager.MonitoredExtensions.Remove(message.SessionId);

                }
                else if (CallManager.BusyExtensions.ContainsKey(message.SessionId))
                {
                    // Mirrors the busy branch: an existing monitored entry is kept and the busy
                    // entry is removed either way. A session in neither collection is left alone.
                    if (!CallManager.MonitoredExtensions.ContainsKey(message.SessionId))
                    {
                        CallManager.MonitoredExtensions.Add(message.SessionId, CallManager.BusyExtensions[message.SessionId]);
                    }
                    CallManager.BusyExtensions.Remove(message.SessionId);
                }

                var updatePhoneStatusResponse = new UpdatePhoneStatusResponse
                {
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = message.UniqueId,
                    Result = true,
                    CurrentStatus = message.PhoneStatusEnum,
                    PhoneStatusCode = message.PhoneStatusCode,
                };
              
                // The response is built from the filled-in object and the request through
                // InstantiateFrom. Result is true whenever this point is reached.
                var response = new UpdatePhoneStatusResponse().InstantiateFrom(updatePhoneStatusResponse, message);
                await AldevikBus.Send(Bus, message.ReturnAddress, response);
                _logger.Debug("<<UpdatePhoneStatus HPS");

            }
            catch (Exception ex)
            {
                // Failures are only logged and no response is sent. A move between the collections
                // made before the failure stays in place.
                _logger.Error(ex);
            }
        }
        #endregion Method
    }
}
