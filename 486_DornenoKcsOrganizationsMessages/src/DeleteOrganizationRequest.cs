namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Core.Dtos;

    /// <summary>
    /// Names the organization to delete; the rest comes from Message.
    /// </summary>
    [Serializable]
    public class DeleteOrganizationRequest :  Message
    {
        public BaseDto OrganizationDto { get; set; }
    }
}
