/*
 * Serializable BusinessExceptionMessage subtype that adds no members of its own.
 */
using Dorneno.Kcs.Core.Messages;

using System;

namespace Dorneno.Kcs.Employees.Messages
{
	[Serializable]
	public class EmployeeBusinessExceptionMessage : BusinessExceptionMessage
	{
		public EmployeeBusinessExceptionMessage()
		{
		}
	}
}
