/*
 * Case search request wrapping the search criteria DTO. No constructor sets SourceLocation, so
 * callers assign it after construction.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages
{
    [Serializable]
    public class SearchCaseRequest : Message
    {
        public SearchCaseRequest() { }

        public SearchCaseRequest(SearchDto searchDto)
        {
            SearchDto = searchDto;
        }

        public SearchDto SearchDto { get; set; }
        public string SourceLocation { get; set; }
    }
}
