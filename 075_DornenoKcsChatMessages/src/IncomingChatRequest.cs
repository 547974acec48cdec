using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Chat.Dtos;

namespace Dorneno.Kcs.Chat.Messages
{
    /// <summary>
    /// Adds no members, so every field sent comes from Message.
    /// </summary>
    [global::System.Serializable]
    public class IncomingChatRequest : Message
    {
    }
}
