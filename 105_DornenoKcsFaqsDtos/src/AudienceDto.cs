/*
 * Identifier and label pair for one audience; OwmsMantelDto collects these in its Audiences list.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Faqs.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class AudienceDto : BaseDto
    {
        public string Identifier;
        public string Label;
    }
}
