/*
 * Serializable, partial request carrying one EmployeeDto; the convenience constructor only assigns
 * the property.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Employees.Dtos;

using System;


namespace Dorneno.Kcs.Employees.Messages
{
	[Serializable]
	public partial class UpdateEmployeeRequest : Message
	{
		public EmployeeDto EmployeeDto { get; set; }

		/// <summary>
		/// Parameterless form leaves EmployeeDto unset.
		/// </summary>
		public UpdateEmployeeRequest()
		{
		}

		public UpdateEmployeeRequest(EmployeeDto employeeDto)
		{
			EmployeeDto = employeeDto;
		}

	}
}
