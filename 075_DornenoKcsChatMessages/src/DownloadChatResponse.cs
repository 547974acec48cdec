using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Chat.Dtos;

namespace Dorneno.Kcs.Chat.Messages
{
	/// <summary>
	/// The marker is still needed because the attribute does not pass down from Message.
	/// </summary>
	[global::System.Serializable]
	public class DownloadChatResponse : Message
	{
	    public string TicketId { get; set; }
	}
}
