/*
 * Lists the call-control stages a dialer reports: dialing, hold, transfers, incoming calls,
 * termination and logout.
 */
namespace Dorneno.Kcs.Phone.Csta
{
    public enum DialerEvent
    {
        /// <summary>
        /// Default value of the dialerEvent argument of DialerEventHandler.
        /// </summary>
        None = 0,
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
        CallTerminated,
        LogoutAll
    }
}
