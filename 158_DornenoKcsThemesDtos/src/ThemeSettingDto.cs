/*
 * Ties one section type to a theme id, with an integer ordering.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Themes.Dtos
{
    [Serializable, Schema(ClassType.Dto)]
    public class ThemeSettingDto : BaseDto
    {
        public string ThemeId { get; set; }
        /// <summary>
        /// No string enum converter is attached here, so Newtonsoft.Json writes this as a number by
        /// default.
        /// </summary>
        public ThemeSectionType SectionType { get; set; }
        public int Ordering { get; set; }
    }
}
