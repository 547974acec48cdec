/*
 * Session state; implicit numbering gives None=0, Confirmed=1, Published=2, Ended=3.
 */
namespace Dorneno.Collaboration.Session.Dto.Event
{
    public enum SessionState
    {
        None = 0,
        Confirmed,
        Published,
        Ended
    }
}
