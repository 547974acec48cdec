using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Employees.Messages
{
	/// <summary>
	/// CalledFromStartup marks the request that the start sends.
	/// </summary>
	public class CacheEmployeeNoteRequest : Message
	{
		public CacheEmployeeNoteRequest()
		{
		}

		public bool CalledFromStartup { get; set; }
	}
}
