namespace Dorneno.Kcs.Phone.Cisco
{
    /// <summary>
    /// What the Finesse dialer reports about a dialog or a user to the call manager.
    /// </summary>
    public enum DialerEvent
    {
        None,
        Dialing,
        Connected,
        PuttingOnHold,
        PutOnHold,
        Resuming,
        WarmTransferStarted,
        ColdTransferStarted,
        IncomingCall,
        IncomingCallAccepting,
        Terminating,
        Transferring,
        CallTerminated,
        CallFailed,
        UserStatusUpdated
    }

    /// <summary>
    /// The subject is the Finesse Dialog (or User, for UserStatusUpdated) the event is about.
    /// </summary>
    public delegate void DialerEventHandler(object subject, DialerEvent dialerEvent, string extensionId);

    /// <summary>The Finesse dialog states (the dialog's state element).</summary>
    public enum DialogState
    {
        UNKNOWN,
        INITIATING,
        INITIATED,
        ALERTING,
        ACCEPTED,
        ACTIVE,
        HELD,
        DROPPED,
        FAILED
    }

    /// <summary>The Finesse participant states (a participant's state element).</summary>
    public enum ParticipantState
    {
        UNKNOWN,
        INITIATING,
        INITIATED,
        ALERTING,
        ACCEPTED,
        ACTIVE,
        HELD,
        DROPPED,
        FAILED,
        WRAP_UP
    }
}
