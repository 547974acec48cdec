/*
 * Message for searching related cases from a main item plus a list of further related objects,
 * with a SourceLocation string. All three properties start null.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Cases.Messages
{
    public class SearchRelatedCaseToNative : Message
    {
        public SearchRelatedCaseToNative() { }
        public Dorneno.Kcs.Core.Dtos.SearchRelatedObject MainItem { get; set; }
        public System.Collections.Generic.List<Dorneno.Kcs.Core.Dtos.SearchRelatedObject> SearchRelatedObjectList { get; set; }
        public string SourceLocation { get; set; }
    }
}
