/*
 * Carries a main item and a list of related items for a related-organization search. The list
 * stays null until it is assigned.
 */
namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using System.Collections.Generic;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Messages;

    [Serializable]
	public class SearchRelatedOrganizationToNative : Message
    {
        public SearchRelatedObject MainItem { get; set; }
        public List<SearchRelatedObject> SearchRelatedObjectList { get; set; }
    }
}
