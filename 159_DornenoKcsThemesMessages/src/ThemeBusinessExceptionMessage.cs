using System;
using Dorneno.Kcs.Core.Messages;
namespace Dorneno.Kcs.Themes.Messages
{
    /// <summary>
    /// Response message for BusinessException of theme.
    /// </summary>
    [Serializable]
    public class ThemeBusinessExceptionMessage: BusinessExceptionMessage
    {
        /// <summary>
        /// Error details come from BusinessExceptionMessage; this type marks them as theme errors.
        /// </summary>
        public ThemeBusinessExceptionMessage()
        {
        }
    }
}
