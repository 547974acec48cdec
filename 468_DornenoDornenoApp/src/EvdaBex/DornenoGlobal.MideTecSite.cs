// The MideTec site's (011) shorter call of the cookie security.
namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>Marks every cookie of the answer Secure over a secure connection.</summary>
		public static void SecureAllCookies(System.Web.HttpRequest request, System.Web.HttpResponse response)
		{
			SecureAllCookies(request, response, false);
		}
	}
}
