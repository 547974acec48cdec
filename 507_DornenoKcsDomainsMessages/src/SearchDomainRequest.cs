/*
 * Carries a SearchDto as the criteria of a domain search message.
 */
using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Domains.Messages
{
    [Serializable]
    public class SearchDomainRequest : Message
    {
        /// <summary>
        /// Nothing assigns this at construction, so callers must set it.
        /// </summary>
        public SearchDto SearchDto { get; set; }

        public SearchDomainRequest()
        {
        }
    }
}
