/*
 * Serializable Message returning a list of ContactQuestionAnswerDto items. The constructor does
 * not create QuestionAnswerList, so it stays null until assigned.
 */
using System.Collections.Generic;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public class FetchContactQuestionAnswerResponse : Message
    {
        public FetchContactQuestionAnswerResponse() { }

        public List<ContactQuestionAnswerDto> QuestionAnswerList { get; set; }
    }
}
