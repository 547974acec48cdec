using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Faqs.Dtos
{
    /// <summary>
    /// Root DTO for a question-and-answer entry with its channel variants and relations.
    /// </summary>
    [Schema(ClassType.Dto)]
    [Serializable]
    public class QuestionAnswerDto : BaseDto
    {
        public MetadataDto Meta;

        /// <summary>
        /// Holds zero or more entries; nothing here limits it to one per channel.
        /// </summary>
        public List<ChannelQuestionAnswerDto> ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto>() { };

        public List<InformationObjectDto> RelatedQuestions = new List<InformationObjectDto>() { };

        public List<InformationObjectDto> RelatedProducts = new List<InformationObjectDto>() { };

        /// <summary>
        /// Serialised as the enum name, not a number, and defaults to QuestionAnswer when the JSON has no
        /// value.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.QuestionAnswer;

        public List<EntityRelationDto> RelatedEntityList = new List<EntityRelationDto>() { };

        /// <summary>
        /// Defaults to 0 when no score is set.
        /// </summary>
        public Double Score;
    }
}
