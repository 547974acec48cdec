/*
 * A reference given as URI text and a title; ChannelQuestionAnswerDto keeps a list of these.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Faqs.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class ReferenceDto : BaseDto
    {
        public string UriText;
        public string Title;
    }
}
