using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Chat.Dtos;

namespace Dorneno.Kcs.Chat.Messages
{
	/// <summary>
	/// The marker must stay because the attribute is not inherited.
	/// </summary>
	[global::System.Serializable]
    public class RegisterUserRequest : Message
    {
        public ChatDto ChatDto { get; set; }
    }
}
