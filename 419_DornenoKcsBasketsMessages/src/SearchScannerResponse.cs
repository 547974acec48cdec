using System;

using Dorneno.Kcs.Baskets.Dtos;
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Baskets.Messages
{
	/// <summary>
	/// Represents a search scanner response.
	/// </summary>
	[Serializable]
	public class SearchScannerResponse : Message
	{
		public System.Collections.Generic.List<string> ScannerList { get; set; }
	}
}
