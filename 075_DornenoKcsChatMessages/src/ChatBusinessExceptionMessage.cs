/*
 * A chat-specific business exception message that adds no members to its base type.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Chat.Dtos;

namespace Dorneno.Kcs.Chat.Messages
{
	[global::System.Serializable]
	public class ChatBusinessExceptionMessage : BusinessExceptionMessage
	{
	}
}
