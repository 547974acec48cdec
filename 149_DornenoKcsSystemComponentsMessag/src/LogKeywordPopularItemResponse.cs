using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Response message for logging a keyword popular item
    /// </summary>
    [Serializable]
    public class LogKeywordPopularItemResponse : Core.Messages.ActionResponse
    {
        /// <summary>
        /// Response message for logging a keyword popular item
        /// </summary>
        public LogKeywordPopularItemResponse()
        { }
    }
}
