/*
 * Serializable Message combining a SearchDto, a query string and an AvoidSearchFilterOption flag.
 * The two-argument constructor sets the first two and leaves the flag false.
 */
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public class SearchContactHistoryRequest : Message
    {
        public SearchContactHistoryRequest() { }

        public SearchContactHistoryRequest(SearchDto searchDto, string query)
        {
            SearchDto = searchDto;
            Query = query;
        }

        public SearchDto SearchDto { get; set; }

        public string Query { get; set; }

        public bool AvoidSearchFilterOption { get; set; }
    }
}
