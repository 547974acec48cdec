/*
 * Carries one channel-specific version of a question and answer: the channel, question,
 * clarification, invisible answer text, references and answer documents, together with a
 * QuestionAnswerId string. QuestionAnswerDto keeps a list of these in ChannelQuestionAnswers.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dorneno.Kcs.Faqs.Dtos
{
    public enum ChannelType
    {
        Generic,
        Counter,
        Chat,
        Email,
        Sms,
        Phone,
        PostalMail,
        Website,
        External,
        SmartdeskParameters
    }

    [Schema(ClassType.Dto)]
    [Serializable]
    public class ChannelQuestionAnswerDto : BaseDto
    {
        public string QuestionAnswerId;

        /// <summary>
        /// An unset Channel holds the enum's zero value, Generic.
        /// </summary>
        public ChannelType Channel;

        public string Question;

        public string Clarification;

        public string InvisibleAnswer;

        /// <summary>
        /// References and Answers start as empty lists rather than null, so items can be added to a
        /// new instance at once.
        /// </summary>
        public List<ReferenceDto> References = new List<ReferenceDto>() { };

        public List<DescriptionDocumentDto> Answers = new List<DescriptionDocumentDto>() { };

        public string ClarificationDownloadTicketId;
    }
}
