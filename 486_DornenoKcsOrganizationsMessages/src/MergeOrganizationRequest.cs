namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using Dorneno.Kcs.Core.Messages;
    using System.Collections.Generic;

    /// <summary>
    /// Names the organization kept and the ones merged into it.
    /// </summary>
    [Serializable]
    public class MergeOrganizationRequest : Message
    {
        public string TargetId { get; set; }
        public List<string> SourceIds { get; set; }
    }
}
