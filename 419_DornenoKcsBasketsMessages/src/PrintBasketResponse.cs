using System;

using Dorneno.Kcs.Baskets.Dtos;
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Baskets.Messages
{
	/// <summary>
	/// Represents a response to a print basket request.
	/// </summary>
	[Serializable]
	public class PrintBasketResponse : Message
	{
		public System.Collections.Generic.List<string> TicketIdList { get; set; }
	}
}
