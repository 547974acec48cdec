/*
 * A search request that carries a single QuestionAnswerDto, marked ContentToBeLogged, under the
 * Faqs domain with the Search action.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Faqs.Dtos;

namespace Dorneno.Kcs.Faqs.Messages
{
    [Serializable()]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.Faqs, MessageActionType.Search)]
    public class SearchRelatedToFaqRequest : Message
    {
        public SearchRelatedToFaqRequest() { }
        /// <summary>
        /// The DTO is stored by reference, not copied, and a null argument leaves the property
        /// null.
        /// </summary>
        public SearchRelatedToFaqRequest(QuestionAnswerDto questionAnswerDto)
        {
            this.QuestionAnswerDto = questionAnswerDto;
        }
        [ContentToBeLogged]
        public QuestionAnswerDto QuestionAnswerDto { get; set; }
    }
}
