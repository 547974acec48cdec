/*
 * Acknowledges a reply to an incoming chat and declares no members beyond Message.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Chat.Dtos;

namespace Dorneno.Kcs.Chat.Messages
{
	[global::System.Serializable]
    public class ReplyIncomingChatResponse : Message
	{
	}
}
