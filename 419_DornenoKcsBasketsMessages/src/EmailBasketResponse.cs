using System;

using Dorneno.Kcs.Baskets.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Baskets.Messages
{
	/// <summary>
	/// Represents a response to an e-mail basket request.
	/// </summary>
	[Serializable]
	public class EmailBasketResponse : Message
	{
		public ActionResult Result { get; set; }
		public BaseDto SendDto { get; set; }
		public string SentEmailId { get; set; }
	}
}
