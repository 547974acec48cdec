using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Notes.Dtos
{
    /// <summary>
    /// Data transfer object for a notification viewer.
    /// </summary>
    [Serializable, Schema(ClassType.Dto)]
    public class NotificationMessageViewerDto : BaseDto
    {
        /// <summary>
        /// This links the viewer row to its notification message.
        /// </summary>
        public string NotificationMessageId;
        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        public string UserId;
    }
}
