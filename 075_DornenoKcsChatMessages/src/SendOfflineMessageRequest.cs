using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Chat.Dtos;

namespace Dorneno.Kcs.Chat.Messages
{
	/// <summary>
	/// The marker must stay because SerializableAttribute is not inherited.
	/// </summary>
	[global::System.Serializable]
    public class SendOfflineMessageRequest : Message
    {
        public string UserName { get; set; }
        public string UserEmailAddress { get; set; }
        public string UserPhoneNumber { get; set; }
        public string UserMessage { get; set; }
    }
}
