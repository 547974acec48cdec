using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Message for search audit log response
    /// </summary>
    [Serializable]
    public partial class SearchAuditLogResponse : Message
    {
        /// <summary>
        /// Message for search audit log response
        /// </summary>
        public SearchAuditLogResponse()
        { }
    }
}
