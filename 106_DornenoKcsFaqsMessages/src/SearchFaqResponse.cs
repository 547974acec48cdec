/*
 * A response that carries a list of QuestionAnswerDto results, without the ContentToBeLogged
 * marking the requests put on their payloads.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Faqs.Dtos;

namespace Dorneno.Kcs.Faqs.Messages
{
    [Serializable()]
    [Schema(ClassType.Message)]
    [NoTransaction()]
    [NoAuthenticationRequired()]
    public class SearchFaqResponse : Message
    {
        public SearchFaqResponse() { }
        public SearchFaqResponse(List<QuestionAnswerDto> questionAnswerDtoList)
        {
            // The caller's list reference is stored as is, so later changes to that list show
            // through this property, and a null argument stays null.
            this.QuestionAnswerDtoList = questionAnswerDtoList;
        }
        public List<QuestionAnswerDto> QuestionAnswerDtoList { get; set; }
    }
}
