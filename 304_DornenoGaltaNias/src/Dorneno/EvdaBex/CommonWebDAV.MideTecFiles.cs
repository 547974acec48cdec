// The WebDAV address of an item's file by its key, with no query, as the MideTec site's Server.asmx asks for it.
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWebDAV
	{
		public static string CreateWebDAVUrl(App app, string sItemKey, string sFileName)
		{
			return CreateWebDAVUrl(app, sItemKey, sFileName, null);
		}
	}
}
