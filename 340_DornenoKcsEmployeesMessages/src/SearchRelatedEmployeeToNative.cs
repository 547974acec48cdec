using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Employees.Messages
{
	/// <summary>
	/// Declares no members, so callers can only set what Message itself exposes.
	/// </summary>
	public class SearchRelatedEmployeeToNative : Message
	{
		public SearchRelatedEmployeeToNative()
		{
		}
	}
}
