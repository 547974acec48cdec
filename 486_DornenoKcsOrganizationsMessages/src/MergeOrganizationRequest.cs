namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using Dorneno.Kcs.Core.Messages;

    /// <summary>
    /// Declares no fields; any merge input comes from Message.
    /// </summary>
    [Serializable]
    public class MergeOrganizationRequest : Message
    {
    }
}
