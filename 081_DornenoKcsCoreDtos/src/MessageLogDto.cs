using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// MessageActionLog Dto
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class MessageLogDto : BaseDto
    {
        /// <summary>
        /// The actor name / display name.
        /// </summary>
        public string Name;

        /// <summary>
        /// The actor user ID.
        /// </summary>
        public string UserId;

        /// <summary>
        /// The date and time at which the action took place.
        /// </summary>
        public Nullable<DateTime> OnDateTime;

        /// <summary>
        /// Domain to which the actor belonged.
        /// </summary>
        public string Domain;

        /// <summary>
        /// Type of action.
        /// </summary>
        public MessageActionType MessageType;

        /// <summary>
        /// HTML content of the message originating from the actor.
        /// </summary>
        public string Content;
    }
}
