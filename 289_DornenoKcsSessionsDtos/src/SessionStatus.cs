/*
 * Session states; Handled, HANDLED, Finished and Closed all have the value 3.
 */
namespace Dorneno.Kcs.Sessions.Dtos
{
    public enum SessionStatus
    {
        Park,
        Forwarded,
        Rejected,
        Handled,
        HANDLED = Handled,
        /// <summary>
        /// Numbered 4, counting on from HANDLED = 3.
        /// </summary>
        Error,
        Finished = Handled,
        ArchivedSession = 5,
        Closed = Handled,
    }
}
