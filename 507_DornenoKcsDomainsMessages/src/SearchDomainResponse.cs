/*
 * Returns domain search results as a list of domain DTOs plus a SubContentType string.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Domains.Messages
{
    [Serializable]
    public class SearchDomainResponse : Message
    {
        public SearchDomainResponse()
        {
        }

        /// <summary>
        /// The constructor does not create the list, so it is null until set.
        /// </summary>
        public System.Collections.Generic.List<Dorneno.Kcs.Domains.Dtos.DomainDto> DomainDtoList { get; set; }

        public string SubContentType { get; set; }
    }
}
