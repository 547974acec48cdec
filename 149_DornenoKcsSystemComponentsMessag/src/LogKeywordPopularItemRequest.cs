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
            // The property is declared outside this file; the dto reference is stored as given and
            // may be null.
            KeywordPopularItem = keywordPopularItemDto;
        }
    }
}
