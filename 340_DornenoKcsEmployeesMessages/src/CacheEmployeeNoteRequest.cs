using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Employees.Messages
{
	/// <summary>
	/// Adds no members to Message, so the type alone identifies the request.
	/// </summary>
	public class CacheEmployeeNoteRequest : Message
	{
		public CacheEmployeeNoteRequest()
		{
		}
	}
}
