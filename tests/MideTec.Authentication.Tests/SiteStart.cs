using System.Web;
using System.Web.Configuration;
using Dorneno.DornenoApp;
using MideTec.Authentication;

[assembly: PreApplicationStartMethod(typeof(MideTec.Authentication.Tests.SiteStart), "Start")]

namespace MideTec.Authentication.Tests
{
	/// <summary>The sign-in part of the MideTec site's start (011's PreApplicationStart, not built yet): the engine on the
	/// site's settings (its Web.config, as a request opens it), SAML2 first, then OpenID Connect, for the site's address.</summary>
	public static class SiteStart
	{
		public static void Start()
		{
			App oApp = new App(WebConfigurationManager.AppSettings);
			if (Saml2.PreApplicationStart(oApp, oApp.Config.AspxSite) || Oidc.PreApplicationStart(oApp, oApp.Config.AspxSite))
			{
			}
		}
	}
}
