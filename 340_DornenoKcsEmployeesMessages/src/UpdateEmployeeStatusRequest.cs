/*
 * Request message whose only own data is one EmployeeStatusDto, assigned after construction.
 */
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Employees.Messages
{
	public class UpdateEmployeeStatusRequest : Message
	{
		public Dorneno.Kcs.Employees.Dtos.EmployeeStatusDto EmployeeStatus { get; set; }

		public UpdateEmployeeStatusRequest()
		{
		}
	}
}
