using System;

using Dorneno.Kcs.Baskets.Dtos;
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Baskets.Messages
{
	/// <summary>
	/// Represents a request to scan a basket.
	/// </summary>
	[Serializable]
	public class ScanBasketRequest : Message
	{
		public ScanBasketSettingDto Setting { get; set; }
	}
}
