/*
 * Request message whose only own data is the CalledFromStartup flag.
 */
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Employees.Messages
{
	public class CacheEmployeeRequest : Message
	{
		public bool CalledFromStartup { get; set; }

		public CacheEmployeeRequest()
		{
		}
	}
}
