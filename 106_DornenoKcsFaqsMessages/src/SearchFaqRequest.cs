/*
 * A search request that wraps one SearchDto, marked ContentToBeLogged, under the Faqs domain with
 * the Search action.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Faqs.Messages
{
    [Serializable()]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.Faqs, MessageActionType.Search)]
    public class SearchFaqRequest : Message
    {
        /// <summary>
        /// SearchDto stays null until the property is assigned.
        /// </summary>
        public SearchFaqRequest() { }
        public SearchFaqRequest(SearchDto searchDto)
        {
            this.SearchDto = searchDto;
        }
        [ContentToBeLogged]
        public SearchDto SearchDto { get; set; }
    }
}
