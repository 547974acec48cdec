/*
 * Pairs a contributor with its ContributorType and invitation status in a session event.
 */
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.Session.Dto.Event
{
    [ExcludeFromCodeCoverage]
    public class Contribution
    {
        public Contributor Contributor { get; set; }
        public ContributorType ContributorType { get; set; }
        public InvitationStatus InvitationStatus { get; set; }
    }
}
