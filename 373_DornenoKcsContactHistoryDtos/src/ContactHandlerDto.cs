/*
 * Pairs a user id with any BaseDto handler object; both stay null until assigned.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.ContactHistory.Dtos
{
	[Schema(ClassType.ClassArray)]
	[Serializable]
	public class ContactHandlerDto : BaseDto
	{
		public string UserId = null;
		public BaseDto HandlerObject = null;
	}
}
