using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
namespace Dorneno.Kcs.Themes.Messages
{
    /// <summary>
    /// Message for full-text search request.
    /// </summary>
    [Serializable]
    public class FullTextSearchThemeRequest : FullTextSearchRequest
    {
        /// <summary>
        /// The query fields come from FullTextSearchRequest; this type only names the theme search.
        /// </summary>
        public FullTextSearchThemeRequest()
        {
        }
    }
}
