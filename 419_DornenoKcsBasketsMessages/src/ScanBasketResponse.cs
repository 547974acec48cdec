using System;

using Dorneno.Kcs.Baskets.Dtos;
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Baskets.Messages
{
	/// <summary>
	/// Represents a response to a scan basket request.
	/// </summary>
	[Serializable]
	public class ScanBasketResponse : Message
	{
		public string FileName { get; set; }
		public string FilePath { get; set; }
	}
}
