// The caller's address of a web request as the sites bind their tokens to it (CommonShared.VerifyBlobToken, CommonWebDAV), written from those callers.
using System.Web;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>The IPv4 address the request came from (an IPv6 one as it is when it maps no IPv4 address).</summary>
		public string GetClientIpV4(HttpContext context)
		{
			string sAddress = DornenoGlobal.GetRemoteIP(context);
			return DornenoGlobal.GetIPv4Address(sAddress) ?? sAddress;
		}
	}
}
