/*
 * Represents one chat as a stored entity: its status, start date and optional end date, handler
 * id, the user's name, mobile number and email, and its list of ChatHistory entries. The static
 * ToDto and FromDto pairs copy each of these fields one-to-one between Chat and ChatDto, including
 * the inherited Id. They pass the history list to the matching ChatHistory list converters, so one
 * call converts a chat together with its entries. Each converter returns null for null input, and
 * the list overloads run every element through the single-item overload in order.
 */
using Dorneno.Kcs.Core.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Chat.Dtos;

namespace Dorneno.Kcs.Chat.Entities
{
    [Schema(ClassType.EntityWithoutTransaction)]
    public class Chat : BaseEntity
    {
        #region Fields...

        private ChatStatus currentStatus;
        private DateTime startDate;
        /// <summary>
        /// Nullable, unlike startDate; both converters copy a null end date through as null.
        /// </summary>
        private DateTime? endDate;
        private string handlerId;
        private string userName;
        private string userMobileNumber;
        private string userEmailAddress;

        /// <summary>
        /// Stays null until first read; the ChatHistoryList getter creates it on demand.
        /// </summary>
        private IList<ChatHistory> chatHistoryList;

        #endregion

        #region Public properties...

        public virtual ChatStatus CurrentStatus
        {
            get
            {
                return this.currentStatus;
            }
            set
            {
                this.currentStatus = value;
            }
        }

        public virtual DateTime StartDate
        {
            get
            {
                return this.startDate;
            }
            set
            {
                this.startDate = value;
            }
        }

        public virtual DateTime? EndDate
        {
            get
            {
                return this.endDate;
            }
            set
            {
                this.endDate = value;
            }
        }

        public virtual string HandlerId
        {
            get
            {
                return this.handlerId;
            }
            set
            {
                this.handlerId = value;
            }
        }

        public virtual string UserName
        {
            get
            {
                return this.userName;
            }
            set
            {
                this.userName = value;
            }
        }

        public virtual string UserMobileNumber
        {
            get
            {
                return this.userMobileNumber;
            }
            set
            {
                this.userMobileNumber = value;
            }
        }

        public virtual string UserEmailAddress
        {
            get
            {
                return this.userEmailAddress;
            }
            set
            {
                this.userEmailAddress = value;
            }
        }

        public virtual IList<ChatHistory> ChatHistoryList
        {
            get
            {
                // The getter never returns null: a null field, whether never set or set to null
                // through the setter, is replaced with a new empty list that is then kept. Callers
                // can therefore add entries without a null check.
                return this.chatHistoryList ?? (this.chatHistoryList = new List<ChatHistory>());
            }
            set
            {
                this.chatHistoryList = value;
            }
        }

        #endregion

        public static ChatDto ToDto(Chat chat)
        {
            ChatDto chatDto = null;

            if (chat != null)
            {
                chatDto = new ChatDto();

                chatDto.Id = chat.Id;
                chatDto.CurrentStatus = chat.CurrentStatus;
                chatDto.StartDate = chat.StartDate;
                chatDto.EndDate = chat.EndDate;
                chatDto.HandlerId = chat.HandlerId;
                chatDto.UserName = chat.UserName;
                chatDto.UserMobileNumber = chat.UserMobileNumber;
                chatDto.UserEmailAddress = chat.UserEmailAddress;

                // Because the getter above never yields null, the DTO always receives a list here,
                // empty when the chat has no history, and never null.
                chatDto.ChatHistoryList = ChatHistory.ToDto(chat.ChatHistoryList);
            }

            return chatDto;
        }

        public static List<ChatDto> ToDto(IList<Chat> chatList)
        {
            if (chatList == null)
            {
                return null;
            }

            // The method group binds to the single-item overload, so a null element becomes a null
            // entry in the result instead of being skipped.
            return chatList.Select(Chat.ToDto).ToList();
        }

        public static Chat FromDto(ChatDto chatDto)
        {
            Chat chat = null;

            if (chatDto != null)
            {
                chat = new Chat();

                chat.Id = chatDto.Id;
                chat.CurrentStatus = chatDto.CurrentStatus;
                chat.StartDate = chatDto.StartDate;
                chat.EndDate = chatDto.EndDate;
                chat.HandlerId = chatDto.HandlerId;
                chat.UserName = chatDto.UserName;
                chat.UserMobileNumber = chatDto.UserMobileNumber;
                chat.UserEmailAddress = chatDto.UserEmailAddress;

                // A null history list on the DTO comes back null from ChatHistory.FromDto and is
                // stored as null, but the entity's getter still turns it into an empty list on
                // first read.
                chat.ChatHistoryList = ChatHistory.FromDto(chatDto.ChatHistoryList);
            }

            return chat;
        }

        public static List<Chat> FromDto(IList<ChatDto> chatDtoList)
        {
            if (chatDtoList == null)
            {
                return null;
            }

            return chatDtoList.Select(Chat.FromDto).ToList();
        }
    }
}
