/*
 * Carries the criteria for an organization search and a SourceLocation string. Neither constructor
 * sets SourceLocation, so callers assign it after construction.
 */
namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Messages;


    [Serializable]
 
    public class SearchOrganizationRequest : Message
    {
        public SearchOrganizationRequest() { }
        public SearchOrganizationRequest(SearchDto searchDto)
        {
            SearchDto = searchDto;
        }
        public SearchDto SearchDto { get; set; }
        public string SourceLocation { get; set; }
    }
}
