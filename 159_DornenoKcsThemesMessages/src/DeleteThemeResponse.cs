using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Themes.Messages
{
    /// <summary>
    /// Response message for Delete Theme operation.
    /// </summary>
    [Serializable]
    public class DeleteThemeResponse: ActionResponse
    {
        /// <summary>
        /// Adds no fields; the outcome comes entirely from ActionResponse.
        /// </summary>
        public DeleteThemeResponse()
        {            
        }
    }
}
