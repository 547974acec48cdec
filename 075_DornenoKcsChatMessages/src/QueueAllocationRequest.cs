/*
 * A queue allocation request that declares no members beyond those of Message.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Chat.Dtos;

namespace Dorneno.Kcs.Chat.Messages
{
	[global::System.Serializable]
	public class QueueAllocationRequest : Message
	{
	}
}
