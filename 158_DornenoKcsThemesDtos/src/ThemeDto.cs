/*
 * Carries a theme's text, keywords, author, visibility and publishing flags, heading tree and
 * section settings as one serializable record built on BaseDto.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dorneno.Kcs.Themes.Dtos
{
    [Serializable, Schema(ClassType.Dto)]
    public class ThemeDto : BaseDto
    {
        public string Title;
        public string Description;
        public string FormattedDescription;
        public List<string> Keywords;
        public string CreatedBy;
        /// <summary>
        /// Written to JSON as the enum member's name rather than its number; defaults to Theme.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.Theme;
        /// <summary>
        /// Starts empty, while Keywords and Settings start null unless assigned.
        /// </summary>
        public List<HeaderDto> Headings = new List<HeaderDto>();
        public List<ThemeSettingDto> Settings;
        public bool ShowOnDashboard;
        public string SourceConfigurationId;
        public bool IsPublished;
        public string ManageLocalGroupPrivilege;
        public bool IsPrivate;
    }
}
