/*
 * Represents one message in a chat: the owning chat's id, the text, the sender's id and name, its
 * timestamp and a ReplyBy value. ToDto and FromDto copy these fields, Id included, one-to-one to
 * and from ChatHistoryDto. The list overloads are what Chat's own converters call for its history.
 * Null input gives null output for both single items and lists, and unlike Chat there is no nested
 * list to convert.
 */
using Dorneno.Kcs.Core.Entities;
using System;
using System.Linq;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Chat.Dtos;

namespace Dorneno.Kcs.Chat.Entities
{
    [Schema(ClassType.EntityWithoutTransaction)]
    public class ChatHistory : BaseEntity
    {
        #region Fields...

        /// <summary>
        /// The owning chat is referenced only by this id string, with no property pointing back to
        /// a Chat object. The converters copy the id without checking that it matches the chat that
        /// holds the entry.
        /// </summary>
        private string chatId;
        private string message;
        private string userId;
        private string userName;
        /// <summary>
        /// A non-nullable DateTime, so an entry built without setting it holds DateTime.MinValue,
        /// and the converters pass that value through unchanged.
        /// </summary>
        private DateTime messageDateTime;
        /// <summary>
        /// Copied as-is in both directions, so ChatHistoryDto.ReplyBy must accept a ChatReplyBy
        /// value.
        /// </summary>
        private ChatReplyBy replyBy;

        #endregion

        #region Public properties...

        public virtual string ChatId
        {
            get
            {
                return this.chatId;
            }
            set
            {
                this.chatId = value;
            }
        }

        public virtual string Message
        {
            get
            {
                return this.message;
            }
            set
            {
                this.message = value;
            }
        }

        public virtual string UserId
        {
            get
            {
                return this.userId;
            }
            set
            {
                this.userId = value;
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

        public virtual DateTime MessageDateTime
        {
            get
            {
                return this.messageDateTime;
            }
            set
            {
                this.messageDateTime = value;
            }
        }

        public virtual ChatReplyBy ReplyBy
        {
            get
            {
                return this.replyBy;
            }
            set
            {
                this.replyBy = value;
            }
        }

        #endregion

        public static ChatHistoryDto ToDto(ChatHistory chatHistory)
        {
            ChatHistoryDto chatHistoryDto = null;

            // Returns null instead of an empty DTO for a null entity, so callers must null-check
            // single results.
            if (chatHistory != null)
            {
                chatHistoryDto = new ChatHistoryDto();

                chatHistoryDto.Id = chatHistory.Id;
                chatHistoryDto.ChatId = chatHistory.ChatId;
                chatHistoryDto.Message = chatHistory.Message;
                chatHistoryDto.UserId = chatHistory.UserId;
                chatHistoryDto.UserName = chatHistory.UserName;
                chatHistoryDto.MessageDateTime = chatHistory.MessageDateTime;
                chatHistoryDto.ReplyBy = chatHistory.ReplyBy;
            }

            return chatHistoryDto;
        }

        public static List<ChatHistoryDto> ToDto(IList<ChatHistory> chatHistoryList)
        {
            if (chatHistoryList == null)
            {
                return null;
            }

            // Each element goes through the single-item overload, so order is kept and a null
            // element yields a null entry. A null list yields null, not an empty list.
            return chatHistoryList.Select(ChatHistory.ToDto).ToList();
        }

        public static ChatHistory FromDto(ChatHistoryDto chatHistoryDto)
        {
            ChatHistory chatHistory = null;

            if (chatHistoryDto != null)
            {
                chatHistory = new ChatHistory();

                chatHistory.Id = chatHistoryDto.Id;
                chatHistory.ChatId = chatHistoryDto.ChatId;
                chatHistory.Message = chatHistoryDto.Message;
                chatHistory.UserId = chatHistoryDto.UserId;
                chatHistory.UserName = chatHistoryDto.UserName;
                chatHistory.MessageDateTime = chatHistoryDto.MessageDateTime;
                chatHistory.ReplyBy = chatHistoryDto.ReplyBy;
            }

            return chatHistory;
        }

        public static List<ChatHistory> FromDto(IList<ChatHistoryDto> chatHistoryDtoList)
        {
            if (chatHistoryDtoList == null)
            {
                return null;
            }

            // Mirrors ToDto: a null DTO list returns null, which Chat.FromDto stores and the Chat
            // getter later replaces with an empty list.
            return chatHistoryDtoList.Select(ChatHistory.FromDto).ToList();
        }
    }
}
