/*
 * Serializable search request that carries search criteria and a source location string, both as
 * settable properties.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Issues.Dtos;
using System;

namespace Dorneno.Kcs.Issues.Messages
{
    [Serializable]
    public class SearchIssueRequest : Message
    {
        public SearchDto SearchDto { get; set; }

        public string SourceLocation { get; set; }

        public SearchIssueRequest() { }

        /// <summary>
        /// Sets only SearchDto, so SourceLocation stays null until it is assigned.
        /// </summary>
        public SearchIssueRequest(SearchDto searchDto) : base()
        {
            SearchDto = searchDto;
        }
    }
}
