/*
 * Contributor role; JSON numbers 0 and 1 map to Initiator and Participant.
 */
namespace Dorneno.Collaboration.Session.Dto.Event
{
    public enum ContributorType
    {
        Initiator = 0,
        Participant = 1
    }
}
