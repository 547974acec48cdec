// The MideTec site's (011) e-mail previewer parses a stored mail for its receivers: the parse fills To, Cc and Bcc.
namespace Dorneno.IxviDex
{
	public partial class Message
	{
		/// <summary>What the parse is asked to give of the receivers (no file numbers it: the parse always fills them).</summary>
		public enum ReceiverList
		{
			RL_FILL = 0
		}

		/// <summary>Parses the MIME message (no server UID) with its receivers.</summary>
		public Message(byte[] btData, ReceiverList rlReceivers)
			: this(btData, -1)
		{
		}
	}
}
