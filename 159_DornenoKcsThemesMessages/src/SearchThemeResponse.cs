using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Themes.Dtos;

namespace Dorneno.Kcs.Themes.Messages
{
    /// <summary>
    /// Search Theme Response message 
    /// </summary>
    [Serializable]
    public partial class SearchThemeResponse : Message
    {
        public List<ThemeDto> ThemeDtoList { get; set; }

        /// <summary>
        /// The parameterless form leaves ThemeDtoList null.
        /// </summary>
        public SearchThemeResponse()
        {            
        }

        /// <summary>
        /// Retrieves and Setter to set the Theme Dto List
        /// </summary>
        /// <param name="themeDtoList">Getting the List of theme objects</param>
        public SearchThemeResponse(List<ThemeDto> themeDtoList)
        {
            // The list reference is kept, not copied, so later changes to it show through this
            // response.
            ThemeDtoList = themeDtoList;
        }
    }
}
