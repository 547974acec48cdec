using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Message for searching the audit log
    /// </summary>
    [Serializable]
    public partial class SearchAuditLogRequest : Message
    {
        /// <summary>
        /// Message for searching the audit log
        /// </summary>
        public SearchAuditLogRequest()
        { }
    }
}
