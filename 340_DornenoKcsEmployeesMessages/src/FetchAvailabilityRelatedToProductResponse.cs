/*
 * Serializable response message with no members beyond those inherited from Message.
 */
using Dorneno.Kcs.Core.Messages;

using System;

namespace Dorneno.Kcs.Employees.Messages
{
	[Serializable]
	public class FetchAvailabilityRelatedToProductResponse : Message
	{
		public FetchAvailabilityRelatedToProductResponse()
		{
		}
	}
}
