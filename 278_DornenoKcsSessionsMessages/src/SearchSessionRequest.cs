using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Sessions.Messages
{
    /// <summary>
    /// Search criteria live in SearchDto; the session identifier in SessionIdentifier.
    /// </summary>
    [Serializable]
    public class SearchSessionRequest : Message
    {
        public string SessionIdentifier { get; set; }

        public SearchDto SearchDto { get; set; }

        public SearchSessionRequest() { }

        /// <summary>
        /// Both arguments are stored unchanged, so either may be null.
        /// </summary>
        public SearchSessionRequest(SearchDto searchDto, string sessionIdentifier)
        {
            SearchDto = searchDto;
            SessionIdentifier = sessionIdentifier;
        }
    }
}
