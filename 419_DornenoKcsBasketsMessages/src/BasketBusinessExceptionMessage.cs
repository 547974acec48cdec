using System;

using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Baskets.Messages
{
	/// <summary>
	/// Represents a failure.
	/// </summary>
	[Serializable]
	public class BasketBusinessExceptionMessage 
		: BusinessExceptionMessage
	{
	}
}
