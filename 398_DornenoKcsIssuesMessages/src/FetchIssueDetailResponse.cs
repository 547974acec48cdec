/*
 * Response message with a single IssueDto payload, set through its property after construction.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Issues.Dtos;

namespace Dorneno.Kcs.Issues.Messages
{
    public class FetchIssueDetailResponse : Message
    {
        public FetchIssueDetailResponse() { }

        public IssueDto Issue { get; set; }
    }
}
