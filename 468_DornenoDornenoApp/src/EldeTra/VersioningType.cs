// Which version a file's stream is read from, as the TorraDex site's image view (012) asks for it and no file
// declares: the stream of the version the file representation stands for is read with read access.
namespace Dorneno.EldeTra.Interfaces
{
	public static class VersioningType
	{
		/// <summary>The version the representation was taken from (read access on its stream).</summary>
		public const IDBinaryAccess SpecifiedVersion = IDBinaryAccess.Read;
	}
}
