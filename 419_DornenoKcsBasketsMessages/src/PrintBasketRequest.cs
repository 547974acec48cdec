using System;

using Dorneno.Kcs.Baskets.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Baskets.Messages
{
	/// <summary>
	/// Represents a request to print a basket.
	/// </summary>
	[Serializable]
	public class PrintBasketRequest : Message
	{
		public BasketDto BasketDto { get; set; }
	}
}
