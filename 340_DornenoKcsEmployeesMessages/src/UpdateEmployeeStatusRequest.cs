using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Employees.Messages
{
	public class UpdateEmployeeStatusRequest : Message
	{
		public UpdateEmployeeStatusRequest()
		{
		}
	}
}
