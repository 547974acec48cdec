using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Sessions.Messages
{
    /// <summary>
    /// Search criteria live in SearchDto; the session identifier sits in a member inherited from
    /// Message.
    /// </summary>
    [Serializable]
    public class SearchSessionRequest : Message
    {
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
