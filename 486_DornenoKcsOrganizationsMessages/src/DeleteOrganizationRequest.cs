namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using Dorneno.Kcs.Core.Messages;

    /// <summary>
    /// Carries no fields of its own; everything comes from Message.
    /// </summary>
    [Serializable]
    public class DeleteOrganizationRequest :  Message
    {
    }
}
