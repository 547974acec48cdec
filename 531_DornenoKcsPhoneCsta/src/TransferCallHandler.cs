/*
 * Carries out a transfer request for a session in one of three ways: resuming a held call to begin
 * a warm transfer, a warm transfer when the request is attended, or a cold transfer. A cold
 * request arriving while both call references are set completes the warm transfer instead. The
 * handler only changes call state through CallManager and sends no reply; sessions with no
 * monitored extension or no call reference are ignored, and errors are only logged.
 */
using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Phone.Dtos;
namespace Dorneno.Kcs.Phone.Csta
{
    public class TransferCallHandler : Rebus.Handlers.IHandleMessages<TransferCallRequest>
    {
        private readonly IBus _bus;
        private ILog _logger = null;
        public IBus Bus { get { return _bus; } }
        public TransferCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(TransferCallHandler));
        }

        public async Task Handle(TransferCallRequest message)
        {
            _logger.Debug("HandleTransferCallRequest");
            
            try
            {
                ExtensionDto extensionDto = CallManager.GetMonitoredExtensionFromSession(message.SessionId);
                if (extensionDto != null)
                {
                    CallDto call = CallManager.GetCallReferenceFromSession(message.SessionId);

                    if (call != null)
                    {
                        if (call != null && call.CurrentCallReference != null)
                        {
                            _logger.Info(call.Id + ": CurrentCallReference != null");
                        }
                        if (call != null && call.SecondaryCallReference != null)
                        {
                            _logger.Info(call.Id + ": SecondaryCallReference != null");
                        }
                        //if an active call to the target number, make a warm transfer
                        if (call != null && call.CurrentCallReference != null && call.Status == CallStatusEnum.Held)
                        {
                            // For a held call nothing is dialled here: the target is stored in
                            // ExtensionTransfer under the extension id and the call is resumed
                            // with true, so the transfer continues from that stored entry.
                            _logger.Info(">>Current call is on HOLD before doing warm transfer....");
                            call.SecondaryCallReference = null; //resetting the secondant call as we have to make a new call
                            call.Status = CallStatusEnum.WarmTransferring;
                            CallManager.ExtensionTransfer[extensionDto.Id] = new TransferInfo { SessionId = message.SessionId, TargetNumber = message.Target };
                            CallManager.Dialer.ResumeCall(message.SessionId, true);
                            return;
                        }
                        else
                        {
                            // Reached when the call is not held or has no current reference;
                            // Attended picks between a warm and a cold transfer.
                            _logger.Debug("Is attended" + message.Attended);

                            //if called has indicated that this transfer is for a warm transfer then initiate the warm transfer
                            if (message.Attended)
                            {
                                call.Status = CallStatusEnum.WarmTransferring;
                                CallManager.Dialer.WarmTransfer(message.SessionId, message.Target);
                            }
                            //otherwise make a cold transfer
                            else
                            {
                                // The cold path needs the session itself to be a key of
                                // MonitoredExtensions; otherwise nothing happens and nothing is
                                // logged.
                                if (!string.IsNullOrEmpty(message.SessionId) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(message.SessionId))
                                {
                                    //If this is a Cold transfer following a Warm transfer, (call.SecondaryCallReference will not be null)
                                    //User has cancelled a warm transfer and directly wishes to complete the transfer
                                    if (call != null && call.CurrentCallReference != null && call.SecondaryCallReference != null)
                                    {
                                        // With both references present a warm transfer is under
                                        // way, so it is ended instead of dialling, and
                                        // message.Target is not used.
                                        CallManager.Dialer.WarmTransferEnd(message.SessionId);
                                        return;
                                    }
                                    CallManager.Dialer.ColdTransfer(message.SessionId, message.Target);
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
