namespace Dorneno.Kcs.Phone.Unexus
{
    /// <summary>
    /// The telephony web API's call status of an extension's call, as its webhook sends it (by name).
    /// None is what a call leg without a call reports.
    /// </summary>
    public enum CallStatus
    {
        None,
        Originated,
        Delivered,
        Connected,
        Hold,
        Conferenced,
        Released,
        Busy,
        Queued,
        Failed,
        Error,
    }

    /// <summary>The cause of a call event, as the webhook sends it (by name).</summary>
    public enum EventCause
    {
        None,
        Busy,
        Fail,
        Transferred,
    }

    /// <summary>The status a user logs in with.</summary>
    public enum UserStatus
    {
        Available,
    }

    /// <summary>Raised by UxDialer for each extension call status of a webhook call.</summary>
    internal delegate void UxEventHandler(UxExtensionCallStatus evt);
}
