/*
 * Response message pairing an EmployeeDto list with a CacheEmployeeDataType; the constructor
 * leaves the list null.
 */
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Employees.Messages
{
	public class CacheEmployeeResponse : Message
	{
		public System.Collections.Generic.List<Dorneno.Kcs.Employees.Dtos.EmployeeDto> Employees { get; set; }

		public Dorneno.Kcs.Employees.Dtos.CacheEmployeeDataType CacheEmployeeDataType { get; set; }

		public CacheEmployeeResponse()
		{
		}
	}
}
