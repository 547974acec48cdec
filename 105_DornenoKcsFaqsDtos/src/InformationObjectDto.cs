/*
 * Identifier and name pair; QuestionAnswerDto uses it for both its RelatedQuestions and
 * RelatedProducts lists.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Faqs.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class InformationObjectDto : BaseDto
    {
        public string Identifier;
        public string Name;
    }
}
