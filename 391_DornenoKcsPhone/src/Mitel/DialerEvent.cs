/*
 * Names the call and device state changes a dialer reports through DialerEventHandler, from
 * dialing and holds to transfers, incoming calls and service changes.
 */
namespace Dorneno.Kcs.Phone.Mitel
{
    public enum DialerEvent
    {
        /// <summary>
        /// Default value of DialerEventHandler's dialerEvent parameter.
        /// </summary>
        None,
        Dialing,
        Connected,
        NotAnswered,
        PuttingOnHold,
        PutOnHold,
        Resuming,
        WarmTransferStarted,
        WarmTransferTransferred,
        ColdTransferStarted,
        ColdTransferTransferred,
        IncomingCall,
        IncomingCallRejecting,
        IncomingCallRejected,
        IncomingCallAccepting,
        Terminating,
        Transferring,
        CustomerCallTerminated,
        CallTerminated,
        CallFailed,
        RecallHeldDevice,
        OutOfService,
        DoNotDisturbSet,
        DoNotDisturbCleared,
        ConsultantHungup,
        AcdCallDelivered,
        ConsultationSoftphoneHangup
    }
}
