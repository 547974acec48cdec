using Dorneno.Kcs.Chat.Dtos;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Chat.Messages
{
    /// <summary>
    /// Adds no members, so everything it carries comes from Message.
    /// </summary>
    public class SearchRelatedChatToNative : Message
    {
    }
}
