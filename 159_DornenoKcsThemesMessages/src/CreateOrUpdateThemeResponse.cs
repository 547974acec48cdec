using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Themes.Messages
{
    /// <summary>
    /// Reponse message for Create Or Update Theme operation.
    /// </summary>
    [Serializable]
    public class CreateOrUpdateThemeResponse: ActionResponse
    {
        /// <summary>
        /// Carries only the action result fields inherited from ActionResponse; no theme data.
        /// </summary>
        public CreateOrUpdateThemeResponse()
        {            
        }
    }
}
