using System;
using Dorneno.Kcs.Core.Messages;
using System.Security.Permissions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Dtos;

namespace Dorneno.Kcs.Users.Messages
{
    /// <summary>
    /// Create Update LogOn History request.
    /// </summary>
    [SchemaAttribute(ClassType.Response)]
    [Serializable]
    public class CreateUpdateLogOnHistoryRequest : Message
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CreateUpdateLogOnHistoryRequest()
        {
        }

        /// <summary> 
        /// Constructor. 
        /// </summary>
        /// <param name="logOnHistoryDto">LogOnHistoryDto object.</param>
        public CreateUpdateLogOnHistoryRequest(LogOnHistoryDto logOnHistoryDto)
        {
            // The same request both creates and updates an entry, so the dto must carry what
            // decides between them.
            this.LogOnHistory = logOnHistoryDto;
        }
  
        /// <summary> 
        /// Gets or sets the log on history.
        /// </summary>
        public LogOnHistoryDto LogOnHistory { get; set; }
    }

    /// <summary>
    /// Create Update LogOn History response.
    /// </summary>
    [SchemaAttribute(ClassType.Response)]
    [Serializable]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class CreateUpdateLogOnHistoryResponse : ActionResponse
    {
        /// <summary> 
        /// Gets or sets the log on history.
        /// </summary>
        public LogOnHistoryDto LogOnHistory { get; set; }
    }
}
