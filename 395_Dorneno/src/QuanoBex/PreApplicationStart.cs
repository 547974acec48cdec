/*
 * Runs one-time start-up configuration: assembly redirects, no SQL console logging, no registry
 * for ADFS settings, and the engine marked as the admin application. In a container, ADFS uses no
 * certificate store and takes its site root from the admin website setting. The WS-Federation
 * login, logout, token and user-name handlers, the HTTP modules and the anti-forgery claim type
 * are set up only when neither SAML2 nor OIDC start-up returned true and USEADFS converts to true.
 * The method ends with the additional AAD user attributes and the agent.
 */
using System.Configuration;
using Dorneno.ADFS;
using Dorneno.DornenoApp;
using Dorneno.TorraDex;
using MideTec.Authentication;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Apm;

namespace QuanoBex
{
	public class PreApplicationStart
	{
		public static void Start()
		{
			App.RegisterDefaultAssemblyRedirects();
			Dorneno.EvdaBex.Orm.DbSession.LogSqlInConsole = false;
			AdfsConfig.UseRegistry = false;
			// No request runs yet at the start: the engine is opened from the site's settings, as for a request.
			App application = CommonShared.DornenoApp ?? new App(System.Web.Configuration.WebConfigurationManager.AppSettings);
			if (DornenoGlobal.RunningInContainer())
			{
				AdfsConfig.DontUseCertificateStoreForAdfsIssuerCertificates = true;
				AdfsConfig.RunningInContainer = true;
				AdfsCommon.SiteRootUrl = AdfsCommon.GetUrlAuthority(application.Config.AdminWebsite);
			}
			application.IsAdminApp = true;
			CommonShared.IsAdminApp = true;
			// Evaluation short-circuits: Oidc start-up runs only when Saml2 returned false, and
			// the USEADFS setting is read only when both returned false.
			if (!Saml2.PreApplicationStart(application, application.Config.AdminWebsite)
				&& !Oidc.PreApplicationStart(application, application.Config.AdminWebsite)
				&& DornenoGlobal.ConvertNullToBool(ConfigurationSettings.AppSettings["USEADFS"]))
			{
				WSFederationAuthenticationModule.SubRealm				= "/admin";
				WSFederationAuthenticationModule.OnLoggedIn				+= new WSFederationAuthenticationModule.LoggedIn(CommonShared.OnAdfsLoggedIn);
				WSFederationAuthenticationModule.OnLoggedOut			+= new WSFederationAuthenticationModule.LoggedOut(CommonShared.OnAdfsLoggedOut);
				SessionAuthenticationModule.OnTokenReceived				+= new SessionAuthenticationModule.TokenReceived(CommonShared.OnAdfsSessionTokenReceived);
				UserIdentity.OnResolveJoinUserNameFromUPN				+= new UserIdentity.ResolveJoinUserNameFromUPN(CommonShared.OnResolveJoinUserNameFromUPN);

				// The event handlers are attached before the modules are registered.
				AdfsConfig.RegisterHttpModules();

				application.Config.TryFillAadSyncSettingsFromAdfs(true);
				// Add unique claim type
				System.Web.Helpers.AntiForgeryConfig.UniqueClaimTypeIdentifier = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name";
			}

			AdfsLdapMapping.ConfigureAdditionalAadUserAttributes(application);
			
			Agent.InitAgentForWebApplication();
		}
	}
}
