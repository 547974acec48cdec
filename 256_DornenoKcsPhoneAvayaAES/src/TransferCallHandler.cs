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
    /// <summary>
    /// Handles attended and unattended transfers. No reply is sent in either case, and exceptions
    /// are only logged.
    /// </summary>
    public class TransferCallHandler : IHandleMessages<TransferCallRequest>
    {
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }

        log4net.ILog _logger;

        public TransferCallHandler(IBus bus)
        {
            _bus = bus;

            // get a reference to an Log4net logger
            _logger = log4net.LogManager.GetLogger(typeof(TransferCallHandler));
        }

        public async Task Handle(TransferCallRequest message)
        {
            _logger.Debug("HandleTransferCallRequest");
            try
            {
                _logger.Debug("Is attended" + message.Attended.ToString());
                // An attended transfer goes straight to WarmTransfer with Target, without the
                // session lookup below.
                if (message.Attended)
                {
                    CallManager.Dialer.WarmTransfer(message.SessionId, message.Target);
                }
                else
                {
                    // An unattended transfer needs a session id that
                    // CallManager.MonitoredExtensions contains. Otherwise nothing happens and
                    // nothing is logged.
                    if (!String.IsNullOrEmpty(message.SessionId))
                    {
                        if (CallManager.MonitoredExtensions != null)
                        {
                            if (CallManager.MonitoredExtensions.Count > 0)
                            {
                                if (CallManager.MonitoredExtensions.ContainsKey(message.SessionId))
                                {
                                    // MonitoredExtensions is keyed by session id. The extension's
                                    // Id is then used to find the call.
                                    Dorneno.Kcs.Phone.Dtos.ExtensionDto extensionDto = CallManager.MonitoredExtensions[message.SessionId];
                                    CallDto callDto = CallManager.FindCall(extensionDto.Id);

                                    // if there is a transfer session manager in message, add it to the dictionary of transfer sessions ordered by the callreference
                                    if (message.TransferSessionManagerDto != null)
                                    {
                                        // The transfer session is recorded before either kind of
                                        // transfer starts.
                                        CallManager.AddTransferSession(message.TransferSessionManagerDto, extensionDto);
                                    }

                                    // if secondary call reference is available this means that there is an established call besides the original call
                                    // if the secondary call reference in callDto is not empty, execute a warmtransfer instead of a cold transfer
                                    if (callDto != null && callDto.CurrentCallReference != null && callDto.SecondaryCallReference != null)
                                    {
                                        // complete the warm transfer
                                        CallManager.Dialer.WarmTransferEnd(message.SessionId);
                                    }
                                    else
                                    {
                                        // Used when no call is found or either call reference is
                                        // null. Only this branch passes Target, since
                                        // WarmTransferEnd takes just the session id.
                                        CallManager.Dialer.ColdTransfer(message.SessionId, message.Target);
                                    }
                                    
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

        }
    }
}
