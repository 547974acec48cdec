using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Chat.Dtos;

namespace Dorneno.Kcs.Chat.Messages
{
	/// <summary>
	/// Adds no members, so it carries only what Message itself holds.
	/// </summary>
	[global::System.Serializable]
    public class CheckAvailabilityRequest : Message
    {
    }
}
