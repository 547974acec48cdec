/*
 * Describes one chat message as ChatHistoryDto, linked to its chat by ChatId, and declares the
 * enumerations for chat state, reply sender and message type.
 */
namespace Dorneno.Kcs.Chat.Dtos
{
    using System;
    using Dorneno.Kcs.Core.Dtos;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public class ChatHistoryDto : BaseDto
    {
        public string ChatId { get; set; }

        public string Message { get; set; }

        public DateTime MessageDateTime { get; set; }

        /// <summary>
        /// Newtonsoft.Json writes this value by name instead of number, so JSON shows "Handler"
        /// rather than 1.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ChatReplyBy ReplyBy { get; set; }

        public string UserId { get; set; }

        public string UserName { get; set; }

        public ChatMessageType MessageType { get; set; }
    }

    public enum ChatState : int
    {
        Idle = 0
        , Accepted = 1
        , Ignored = 2
        , Connected = 3
        , Disconnected = 4
        , Ended = 5
    }

    public enum ChatReplyBy : int
    {
        User = 0
        , Handler = 1
        , System = 2
    }

    public enum ChatMessageType : int
    {
        /// <summary>
        /// These members have no explicit values, so they count up from 0 in order: Welcome is 0
        /// and CustomerFound is 9; reordering changes every stored number.
        /// </summary>
        Welcome
        , Normal
        , Busy
        , Offline
        , MaximumAttempts
        , MaximumWaiting
        , Failure
        , End
        , ContactDetail
        , CustomerFound
    }
}
