/*
 * Search request wrapping a SearchDto plus a SourceLocation string; the one-argument constructor
 * chains to the parameterless one, then stores the given SearchDto.
 */
using Dorneno.Kcs.Core.Dtos;
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public partial class SearchTicketRequest : Message
    {
        public SearchDto SearchDto { get; set; }

        public SearchTicketRequest() : base()
        {
        }

        public SearchTicketRequest(SearchDto searchDto) : this()
        {
            SearchDto = searchDto;
        }
        public string SourceLocation { get; set; }
    }
}
