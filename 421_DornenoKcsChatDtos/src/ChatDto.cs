/*
 * Holds one chat session as a serializable object derived from BaseDto, with public fields for its
 * status, dates, participants, connection ids and message history, plus the ChatStatus and
 * QueueStatus enumerations.
 */
namespace Dorneno.Kcs.Chat.Dtos
{
    using System;
    using System.Collections.Generic;
    using Dorneno.Kcs.Core.Dtos;

    [Serializable]
    public class ChatDto : BaseDto
    {

        #region Public Fields

        public ChatStatus CurrentStatus;

        public DateTime StartDate;

        public DateTime? EndDate;

        public string HandlerId;

        public string HandlerName;

        public string UserName;

        public string UserMobileNumber;

        public string UserEmailAddress;

        public string UserConnectionId;

        public string HandlerConnectionId;

        public ChatState State;

        public ObjectIdDto ResolvedCustomer;

        /// <summary>
        /// Starts as an empty list, so a new instance can take history entries without a null
        /// check.
        /// </summary>
        public List<ChatHistoryDto> ChatHistoryList = new List<ChatHistoryDto>();

        #endregion
    }

    public enum ChatStatus : int
    {
        Unhandled = 0
        , Handled = 1
    }

    public enum QueueStatus : int
    {
        Idle = 0
        , Assigned = 1
    }
}
