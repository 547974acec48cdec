using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages
{
    /// <summary>
    /// Declares no members; the type alone identifies the search.
    /// </summary>
    [Serializable]
    public class SearchRelatedCaseToEntity : Message
    {
        public SearchRelatedCaseToEntity() { }
    }
}
