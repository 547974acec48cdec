using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages
{
    /// <summary>
    /// Names the item whose related cases are searched.
    /// </summary>
    [Serializable]
    public class SearchRelatedCaseToEntity : Message
    {
        public SearchRelatedCaseToEntity() { }
        public Dorneno.Kcs.Core.Dtos.SearchRelatedObject SearchRelatedObject { get; set; }
        public string SourceLocation { get; set; }
    }
}
