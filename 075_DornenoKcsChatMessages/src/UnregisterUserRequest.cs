using Dorneno.Kcs.Chat.Dtos;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Chat.Messages
{
    /// <summary>
    /// Keep the marker because serialization checks each type in the hierarchy.
    /// </summary>
    [global::System.Serializable]
    public class UnregisterUserRequest : Message
    {
        public ChatDto ChatDto { get; set; }
    }
}
