/*
 * Invitation state of a contribution, numbered Added=0 through Denied=3.
 */
namespace Dorneno.Collaboration.Session.Dto.Event
{
    public enum InvitationStatus
    {
        Added = 0,
        Invited = 1,
        Accepted = 2,
        Denied = 3
    }
}
