using System;

using Dorneno.Kcs.Baskets.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Baskets.Messages
{
	/// <summary>
	/// Represents a request to e-mail a basket.
	/// </summary>
	[Serializable]
	public class EmailBasketRequest : Message
	{
		public BasketDto BasketDto { get; set; }
		public BaseDto ReferenceDto { get; set; }
		public BaseDto SendDto { get; set; }
		public bool SendAsPersonal { get; set; }
		public bool SendEmailSecurely { get; set; }
	}
}
