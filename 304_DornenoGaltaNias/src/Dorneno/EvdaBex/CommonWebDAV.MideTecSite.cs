// The MideTec site's (011) WebDAV address of a blob under its own file name.
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWebDAV
	{
		public static string CreateWebDAVUrl(IGaltaNiaBlob blob)
		{
			return CreateWebDAVUrl(blob, null, null);
		}
	}
}
