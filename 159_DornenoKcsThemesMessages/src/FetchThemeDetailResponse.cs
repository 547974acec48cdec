using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Themes.Messages
{
    /// <summary>
    /// Response message for theme Detail operation.
    /// </summary>
    [Serializable]
    public class FetchThemeDetailResponse : FetchDetailResponse
    {
        /// <summary>
        /// Result fields come from FetchDetailResponse; this subclass only names the theme
        /// operation.
        /// </summary>
        public FetchThemeDetailResponse()
        {
        }
    }
}
