using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Themes.Messages
{
    /// <summary>
    /// Request message for theme Detail operation.
    /// </summary>
    [Serializable]
    public class FetchThemeDetailRequest : FetchDetailRequest
    {
        /// <summary>
        /// All detail criteria come from FetchDetailRequest; this type only names the theme
        /// operation.
        /// </summary>
        public FetchThemeDetailRequest()
        {

        }
    }
}
