// Whether a blob's file may be shown, asked by its key (011's list services): the blob as the site's application reads it.
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
	public partial class CommonShared
	{
		public static bool BlobDownloadIsAllowed(string sBlobKey, out string sErrorMessage)
		{
			var dib = string.IsNullOrEmpty(sBlobKey) ? null : Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, DornenoApp, "BLOB") as IGaltaNiaBlob;
			return BlobDownloadIsAllowed(dib, out sErrorMessage);
		}
	}
}
