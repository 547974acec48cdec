using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Themes.Messages
{
    /// <summary>
    /// Search Theme Message
    /// </summary>
    [Serializable]
    public partial class SearchThemeRequest : Message
    {
        /// <summary>
        /// search Request
        /// </summary>
        public SearchThemeRequest()
        {
        }

        /// <summary>
        /// search Request
        /// </summary>
        public SearchThemeRequest(SearchDto searchDto, string themeId)
        {
            // SearchDto and ThemeId are declared in another part of this partial class.
            SearchDto = searchDto;
            // Both values are stored unchecked; either may be null.
            ThemeId = themeId;
        }
    }
}
