/*
 * Call states, numbered implicitly from Active = 0 up to DETACH = 15.
 */
namespace Dorneno.Kcs.Reports.Dtos
{
    public enum CallStatusEnum
    {
        Active,
        Hold,
        Ringing,
        Terminated,
        Inactive,
        Dialing,
        Transfer,
        IncomingTransfer,
        Unhold,
        AttendedTransfer,
        Failed,
        Busy,
        NotReachable,
        Cancelled,
        ATTACH,
        DETACH,
        /// <summary>
        /// Speaking and Hangup share the values of Active and Terminated, so at runtime they cannot
        /// be told apart from them.
        /// </summary>
        Speaking = Active,
        Hangup = Terminated
    }
}
