using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Entities
{
    /// <summary>
    /// This class defines a Message.
    /// </summary>
    [Schema(ClassType.Entity)]
    public class MessageLog : BaseEntity
    {      
        #region Public Properties

        /// <summary>
        /// Gets and sets the Content
        /// </summary>
        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        /// <summary>
        /// Gets and sets the Name related for logging
        /// </summary>
        public string Domain
        {
            get { return domain; }
            set { domain = value; }
        }

        /// <summary>
        /// Gets and sets the MessageType
        /// </summary>
        public MessageActionType MessageType
        {
            get { return messageType; }
            set { messageType = value; }
        }

        /// <summary>
        /// Gets and sets the Name
        /// </summary>
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets and sets the UserId
        /// </summary>
        public virtual string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// Gets and sets the OnDateTime
        /// </summary>
        public virtual Nullable<DateTime> OnDateTime
        {
            get { return onDateTime; }
            set { onDateTime = value; }
        }
        #endregion
        #region Object fields

        /// <summary>
        /// Name of the message
        /// </summary>
        private string name;

        /// <summary>
        /// UserId which is action been performed
        /// </summary>
        private string userId;

        /// <summary>
        /// DateTime on which action been performed
        /// </summary>
        private Nullable<DateTime> onDateTime;

        /// <summary>
        /// Domain of the Messag
        /// </summary>
        private string domain;

        /// <summary>
        /// Type of the Message Log
        /// </summary>
        private MessageActionType messageType;

        /// <summary>
        /// Informational message
        /// </summary>
        private string content;

        #endregion

        #region Convertor

        /// <summary>
        /// Convert a data transfer object to an entity object.
        /// </summary>
        /// <param name="messageLogDto">Data transfer object</param>
        /// <returns>Entity object</returns>
        public static MessageLog FromDto(MessageLogDto messageLogDto)
        {
            MessageLog messageLog = null;
            // A null dto gives null. All seven fields, Id included, are copied one to one, so any
            // field added here also has to be added to ToDto, or it is lost on a round trip.
            if (messageLogDto != null)
            {
                messageLog = new MessageLog();
                messageLog.Id = messageLogDto.Id;
                messageLog.Name = messageLogDto.Name;
                messageLog.UserId = messageLogDto.UserId;
                messageLog.OnDateTime = messageLogDto.OnDateTime;
                messageLog.Domain = messageLogDto.Domain;
                messageLog.MessageType = messageLogDto.MessageType;
                messageLog.Content = messageLogDto.Content;
            }
            return messageLog;
        }

        /// <summary>
        /// Convert a entity object to data transfer object.
        /// </summary>
        /// <param name="messageLog">Entity object</param>
        /// <returns>Data transfer object</returns>
        public static MessageLogDto ToDto(MessageLog messageLog)
        {
            MessageLogDto messageLogDto = null;
            // A null entity gives null. This mirrors FromDto field for field.
            if (messageLog != null)
            {
                messageLogDto = new MessageLogDto();
                messageLogDto.Id = messageLog.Id;
                messageLogDto.Name = messageLog.Name;
                messageLogDto.UserId = messageLog.UserId;
                messageLogDto.OnDateTime = messageLog.OnDateTime;
                messageLogDto.Domain = messageLog.Domain;
                messageLogDto.MessageType = messageLog.MessageType;
                messageLogDto.Content = messageLog.Content;
            }
            return messageLogDto;
        }

        /// <summary>
        /// Convert a list of entity objects to a list of data transfer objects.
        /// </summary>
        /// <param name="messageLogList">List of message log entity objects</param>
        /// <returns>List of message log dto objects</returns>
        public static System.Collections.Generic.List<MessageLogDto> ToDto(System.Collections.Generic.IList<MessageLog> messageLogList)
        {
            System.Collections.Generic.List<MessageLogDto> messageLogDtoList = null;
            // A null list gives null, not an empty list. Null elements become null entries, so the
            // output lines up with the input.
            if (messageLogList != null)
            {
                messageLogDtoList = new System.Collections.Generic.List<MessageLogDto>();
                foreach (MessageLog messageLog in messageLogList)
                {
                    messageLogDtoList.Add(ToDto(messageLog));
                }
            }
            return messageLogDtoList;
        }

        /// <summary>
        /// Convert a list of data transfer objects to a list of entity objects.
        /// </summary>
        /// <param name="messageLogDtoList">List of message log data transfer objects</param>
        /// <returns>List of message log entity objects</returns>
        public static System.Collections.Generic.List<MessageLog> FromDto(System.Collections.Generic.IList<MessageLogDto> messageLogDtoList)
        {
            System.Collections.Generic.List<MessageLog> messageLogList = null;
            // Same null rules as ToDto for lists: a null list gives null, and null elements stay
            // null entries.
            if (messageLogDtoList != null)
            {
                messageLogList = new System.Collections.Generic.List<MessageLog>();
                foreach (MessageLogDto messageLogDto in messageLogDtoList)
                {
                    messageLogList.Add(FromDto(messageLogDto));
                }
            }
            return messageLogList;
        }

        #endregion

    }
}
