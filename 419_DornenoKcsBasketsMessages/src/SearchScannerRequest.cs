using System;

using Dorneno.Kcs.Baskets.Dtos;
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Baskets.Messages
{
	/// <summary>
	/// Represents a search scanner request.
	/// </summary>
	[Serializable]
	public class SearchScannerRequest : Message
	{
	}
}
