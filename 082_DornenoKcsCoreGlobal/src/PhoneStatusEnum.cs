namespace Dorneno.Kcs.Core.Global
{
    public enum PhoneStatusEnum
    {
        /// <summary>
        /// NotAvailable is 0, so an unset status reads as not available.
        /// </summary>
        NotAvailable,
        Available,
        Offline,
        PhoneIsOnline,
        PhoneIsOnlineBusy,
        PhoneIsOffline,
        PhoneReady,
        ONLINE,
        AWAY,
        OFFLINE,
        Lined,
        Free,
        Busy,
        Away,
        Unknown,
        INCALL,
        Ready,
        UNKNOWN,
        OPEN,
        CLOSED,
        Inactive = Free,
        Active = Busy,
        OfflineForCalls = Offline,
        Unavailable = NotAvailable
    }
}
