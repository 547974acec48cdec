using System;

using Dorneno.Kcs.Baskets.Dtos;
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Baskets.Messages
{
	/// <summary>
	/// Represents a request to e-mail a basket.
	/// </summary>
	[Serializable]
	public class EmailBasketRequest : Message
	{
	}
}
