/*
 * A send reply that carries chat data back to the caller.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Chat.Dtos;

namespace Dorneno.Kcs.Chat.Messages
{
	[global::System.Serializable]
    public class SendMessageResponse : Message
	{
	    public ChatDto ChatDto { get; set; }
	}
}
