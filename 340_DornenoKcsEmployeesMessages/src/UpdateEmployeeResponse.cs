/*
 * Serializable, partial response pairing an EmployeeDto with an ActionResult, each stored in a
 * private field behind a plain get/set property.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Employees.Dtos;

using System;

namespace Dorneno.Kcs.Employees.Messages
{
	[Serializable]
	public partial class UpdateEmployeeResponse : Message
	{
		private EmployeeDto employeeDto;
		private ActionResult result;

		public EmployeeDto EmployeeDto
		{
			get
			{
				return employeeDto;
			}
			set
			{
				employeeDto = value;
			}
		}

		public ActionResult Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}

		public UpdateEmployeeResponse()
		{
		}
		/// <summary>
		/// Sets only EmployeeDto; Result keeps its default until assigned.
		/// </summary>
		public UpdateEmployeeResponse(EmployeeDto employeeDto)
		{
			EmployeeDto = employeeDto;
		}
	}
}
