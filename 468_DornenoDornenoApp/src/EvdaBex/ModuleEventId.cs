// The event-log ids and item type names that the background services (286's data indexer) write and read, declared
// nowhere in the first commit: written from their callers.
namespace Dorneno.EvdaBex
{
	/// <summary>The ids of the services' event-log entries.</summary>
	public enum ModuleEventId
	{
		FulltextIndexExceptionDataIndexer = 3000,
		FulltextIndexFullReindexingStarted,
		FulltextIndexFullReindexingEnded,
		FulltextIndexFullReindexingStopped
	}
}

namespace Dorneno.GaltaNia
{
	/// <summary>The item type names the object model is asked for.</summary>
	public static class ObjectTypeKey
	{
		public const string BLOB = "BLOB";
	}
}
