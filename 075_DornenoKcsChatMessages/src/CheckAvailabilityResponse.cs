/*
 * An availability reply that declares no members of its own beyond Message.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Chat.Dtos;

namespace Dorneno.Kcs.Chat.Messages
{
	[global::System.Serializable]
    public class CheckAvailabilityResponse : Message
	{
	}
}
