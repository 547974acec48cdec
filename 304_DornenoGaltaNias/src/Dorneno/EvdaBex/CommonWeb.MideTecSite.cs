// The MideTec site's (011) content security policy for every answer: the federation authority is the ADFS server set up, when there is one.
using System.Web;
using Dorneno.ADFS;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWeb
	{
		public static void WriteContentSecurityPolicyHeader(HttpRequest request, HttpResponse response)
		{
			AdfsConfig config = AdfsConfig.GlobalConfig;
			WriteContentSecurityPolicyHeader(request, response, config == null ? string.Empty : AdfsCommon.GetUrlAuthority(config.AdfsUrl));
		}
	}
}
