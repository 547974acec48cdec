using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SystemComponents.Dtos;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Log KeywordPopularItem Request
    /// </summary>
    [Serializable]
    public partial class LogKeywordPopularItemRequest : Message
    {
        public KeywordPopularItemDto KeywordPopularItem { get; set; }

        /// <summary>
        /// Log KeywordPopularItem Request
        /// </summary>
        public LogKeywordPopularItemRequest()
        { }

        /// <summary>
        /// Log KeywordPopularItem Request
        /// </summary>
        public LogKeywordPopularItemRequest(KeywordPopularItemDto keywordPopularItemDto)
        {
            // The dto reference is stored as given and
            // may be null.
            KeywordPopularItem = keywordPopularItemDto;
        }
    }
}
