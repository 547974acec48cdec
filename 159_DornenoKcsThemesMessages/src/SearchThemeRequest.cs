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
        public SearchDto SearchDto { get; set; }
        public string ThemeId { get; set; }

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
            SearchDto = searchDto;
            // Both values are stored unchecked; either may be null.
            ThemeId = themeId;
        }
    }
}
