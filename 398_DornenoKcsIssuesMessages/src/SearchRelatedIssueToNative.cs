/*
 * Message carrying a list of SearchRelatedObject values; the list stays null until it is assigned.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Issues.Messages
{
    public class SearchRelatedIssueToNative : Message
    {
        public SearchRelatedIssueToNative() { }

        public System.Collections.Generic.List<Dorneno.Kcs.Core.Dtos.SearchRelatedObject> SearchRelatedObjectList { get; set; }
    }
}
