using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Themes.Dtos;

namespace Dorneno.Kcs.Themes.Messages
{
    /// <summary>
    /// Reponse message for Create Or Update Theme operation.
    /// </summary>
    [Serializable]
    public class CreateOrUpdateThemeResponse: ActionResponse
    {
        public ThemeDto ThemeDto { get; set; }

        /// <summary>
        /// Carries only the action result fields inherited from ActionResponse; no theme data.
        /// </summary>
        public CreateOrUpdateThemeResponse()
        {            
        }
    }
}
