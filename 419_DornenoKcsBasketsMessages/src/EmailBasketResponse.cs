using System;

using Dorneno.Kcs.Baskets.Dtos;
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Baskets.Messages
{
	/// <summary>
	/// Represents a response to an e-mail basket request.
	/// </summary>
	[Serializable]
	public class EmailBasketResponse : Message
	{
	}
}
