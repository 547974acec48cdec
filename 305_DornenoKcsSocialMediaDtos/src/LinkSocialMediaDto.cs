/*
 * Carries a link between a social media source and a target record, with who created it and when.
 * Only SourceType is written to JSON as an enum name.
 */
using Dorneno.Kcs.Core.Dtos;
using System;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dorneno.Kcs.SocialMedia.Dtos
{
    [Serializable]
    [Schema(ClassType.Dto)]
    public class LinkSocialMediaDto : BaseDto
    {
        public string TargetId;
        public string TargetType;
        public string TargetSource;
        public string TargetDetail;
        public DateTime CreatedOn;
        public string CreatedById;



        public string SourceId;
        [JsonConverter(typeof(StringEnumConverter))]
        public SocialMediaType SourceType;
    }
}
