/*
 * Serializable request carrying one EmployeeDto, given either through the second constructor or by
 * setting the property.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Employees.Dtos;

using System;

namespace Dorneno.Kcs.Employees.Messages
{
	[Serializable]
	public class SearchRelatedToEmployeeRequest : Message
	{
		public SearchRelatedToEmployeeRequest()
		{
		}

		public SearchRelatedToEmployeeRequest(EmployeeDto employeeDto)
		{
			EmployeeDto = employeeDto;
		}

		public EmployeeDto EmployeeDto { get; set; }
	}
}
