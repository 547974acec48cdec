/*
 * Serializable record that pairs a string identifier and a language identifier with the text for
 * that language, and unlike most DTOs here it does not derive from BaseDto.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class CultureStringDto 
    {        
        public string CultureStringId;
        public string StringId;
        public string LanguageId;
        public string Description;
        

        public CultureStringDto()
        {
        }

        /// <summary>
        /// CultureStringId is left null by this constructor.
        /// </summary>
        public CultureStringDto(string stringId, string languageId,string description)
        {
            this.StringId = stringId;
            this.LanguageId = languageId;
            this.Description = description;
        }
    }
}
