using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the Screen class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class ScreenDto
    {
        /// <summary>
        /// Screen ID.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Field group list.
        /// </summary>
        public List<FieldGroupDto> FieldGroups { get; set; }

        /// <summary>
        /// Screen type.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ScreenType Type { get; set; }
    }
}
