using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Notes.Dtos
{
    /// <summary>
    /// Data transfer object for a NotificationMessageHandler
    /// </summary>
    [Serializable, Schema(ClassType.Dto)]
    public class NotificationMessageHandlerDto : BaseDto
    {
        /// <summary>
        /// This links the handler row to its notification message.
        /// </summary>
        public string NotificationMessageId;
        /// <summary>
        /// Gets or sets the type of the handler.
        /// </summary>
        public HandlerType HandlerType;
        /// <summary>
        /// Gets or sets the handler identifier.
        /// </summary>
        public string HandlerId;
    }
}
