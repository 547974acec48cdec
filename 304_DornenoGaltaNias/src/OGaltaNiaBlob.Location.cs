// A database-stored file by its location, as the site's file helpers (319's clsFile) open it: declared in no file. Under
// database storage a file's location is "BLOB\\" followed by its item's key and the file name (GetFileNameInternal).
namespace Dorneno.GaltaNias
{
	using System;
	using Dorneno.DornenoApp;
	using Dorneno.EldeTra.Interfaces;
	using Dorneno.GaltaNia;

	public partial class OGaltaNiaBlob
	{
		private const string DATABASE_LOCATION_PREFIX = "BLOB\\\\";

		/// <summary>The current version's default representation of the file the location names; null when the location is
		/// no database location or its file item does not exist.</summary>
		public static IDbFileStorageFileRepresentation GetDefaultRepresentationFromLocation(string sLocation, App app)
		{
			if (app == null || string.IsNullOrEmpty(sLocation) || !sLocation.StartsWith(DATABASE_LOCATION_PREFIX, StringComparison.OrdinalIgnoreCase))
				return null;
			string sKey = sLocation.Substring(DATABASE_LOCATION_PREFIX.Length).TrimStart('\\', '/');
			int iEnd = sKey.IndexOfAny(new[] { '\\', '/' });
			if (iEnd >= 0)
				sKey = sKey.Substring(0, iEnd);
			IGaltaNiaBlob dib = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, app, "BLOB") as IGaltaNiaBlob;
			if (dib == null || !dib.Exists || dib.DatabaseBlob == null || dib.DatabaseBlob.CurrentFileVersion == null)
				return null;
			return dib.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation;
		}
	}
}
