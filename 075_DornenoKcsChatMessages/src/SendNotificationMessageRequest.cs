using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Chat.Dtos;

namespace Dorneno.Kcs.Chat.Messages
{
	/// <summary>
	/// Keep the marker for runtime serialization of this type.
	/// </summary>
	[global::System.Serializable]
    public class SendNotificationMessageRequest : Message
    {
        public ChatDto ChatDto { get; set; }
    }
}
