/*
 * Message whose only payload is a single SearchRelatedObject, set through a property.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Issues.Messages
{
    public class SearchRelatedIssueToEntity : Message
    {
        public SearchRelatedIssueToEntity() { }

        public Dorneno.Kcs.Core.Dtos.SearchRelatedObject SearchRelatedObject { get; set; }
    }

}
