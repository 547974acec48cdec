using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Themes.Dtos;

namespace Dorneno.Kcs.Themes.Messages
{
    /// <summary>
    /// Request message for Create Or Update Theme operation.
    /// </summary>
    [Serializable]
    public class CreateOrUpdateThemeRequest : Message
    {
        /// <summary>
        /// Parameterless constructor leaves ThemeDto null; callers must set it before sending.
        /// </summary>
        public CreateOrUpdateThemeRequest()
        {
        }

        public CreateOrUpdateThemeRequest(ThemeDto themeDto)
        {
            // The dto reference is stored as given, null included.
            ThemeDto = themeDto;
        }

        public ThemeDto ThemeDto { get; set; }
    }
}
