/*
 * Response message that adds no members to the inherited Message.
 */
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Employees.Messages
{
	public class SearchEmployeeResponse : Message
	{
		public SearchEmployeeResponse()
		{
		}
	}
}
