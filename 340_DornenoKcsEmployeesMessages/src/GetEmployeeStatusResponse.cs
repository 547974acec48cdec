/*
 * Response message whose only own data is one EmployeeStatusDto, set after construction.
 */
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Employees.Messages
{
	public class GetEmployeeStatusResponse : Message
	{
		public Dorneno.Kcs.Employees.Dtos.EmployeeStatusDto EmployeeStatus { get; set; }

		public GetEmployeeStatusResponse()
		{
		}
	}
}
