namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Core.Dtos;

    /// <summary>
    /// Names the item whose related organizations are searched.
    /// </summary>
    [Serializable]
	public class SearchRelatedOrganizationToEntity : Message
    {
        public SearchRelatedObject SearchRelatedObject { get; set; }
    }
}
