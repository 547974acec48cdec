namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using Dorneno.Kcs.Core.Messages;

    /// <summary>
    /// Marker message with no fields beyond Message.
    /// </summary>
    [Serializable]
	public class SearchRelatedOrganizationToEntity : Message
    {
    }
}
