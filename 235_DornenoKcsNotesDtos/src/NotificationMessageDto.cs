using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Notes.Dtos
{
    /// <summary>
    /// Data transfer object for the notification message
    /// </summary>
    [Serializable, Schema(ClassType.Dto)]
    public class NotificationMessageDto : BaseDto
    {
        /// <summary>
        /// Gets or sets the note entity.
        /// </summary>
        public NoteEntityDto NoteEntity;
        /// <summary>
        /// Gets or sets the value indicating whether the notification needs to be visible for all employees (managed by the user who created the notification)
        /// </summary>
        public PublishTo Publish;
        /// <summary>
        /// Gets or sets the type of the handler.
        /// </summary>
        public HandlerType? HandlerType;
        /// <summary>
        /// Gets or sets the handler identifier.
        /// </summary>
        public string HandlerId;
        /// <summary>
        /// Gets or sets the created employee.
        /// </summary>
        public BaseDto CreatedEmployee;
        /// <summary>
        /// A property indicating whether the related note is closed or not.
        /// </summary>
        public bool IsHidden;
    }
}
