/*
 * Configures the application once at startup: it enables read caching, stops ADFS settings from
 * using the registry, and builds the app object if none exists. It then tries SAML2 and OIDC
 * startup. Only when neither takes over and USEADFS is set does it wire the WS-Federation, session
 * and identity events to CommonShared handlers and register the ADFS modules. AAD attribute
 * mapping and the APM agent are set up in every case.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Principal;
using System.Security.Cryptography;

using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.EvdaBex.Orm;
using Dorneno.ADFS;
using Dorneno.TorraDex;
using MideTec.Authentication;
using System.Runtime;

namespace Dorneno.SydaFen
{
  public class PreApplicationStart
  {
    public static void Start()
    {
      DbSession.PreferReadCaching = true;
      AdfsConfig.UseRegistry = false;
      // Reuses CommonShared.DornenoApp when it is set; otherwise builds an app from the web.config
      // appSettings.
      Dorneno.DornenoApp.App oApp = CommonShared.DornenoApp ?? new Dorneno.DornenoApp.App(System.Web.Configuration.WebConfigurationManager.AppSettings);

      if (DornenoGlobal.RunningInContainer())
      {
        AdfsConfig.DontUseCertificateStoreForAdfsIssuerCertificates = true;
        AdfsConfig.RunningInContainer = true;
        AdfsCommon.SiteRootUrl = AdfsCommon.GetUrlAuthority(oApp.Config.AspxSite);
      }

      // The || short-circuits, so OIDC startup runs only when SAML2 returns false. If either
      // returns true, ADFS is not configured.
      if (MideTec.Authentication.Saml2.PreApplicationStart(oApp, oApp.Config.AspxSite) || Oidc.PreApplicationStart(oApp, oApp.Config.AspxSite))
      {
        
      }
      else if (DornenoGlobal.ConvertNullToBool(System.Configuration.ConfigurationSettings.AppSettings["USEADFS"]))
      {
        WSFederationAuthenticationModule.SubRealm = "/aspx";

        // Connect callback functions which should be called by the WSFederationAuthenticationModule
        WSFederationAuthenticationModule.OnLoggedIn += CommonShared.OnAdfsLoggedIn;
        WSFederationAuthenticationModule.OnLoggedOut += CommonShared.OnAdfsLoggedOut;
        WSFederationAuthenticationModule.OnUpdateAdfsCert += CommonShared.OnUpdateAdfsCert;
        SessionAuthenticationModule.OnTokenReceived += CommonShared.OnAdfsSessionTokenReceived;
        UserIdentity.OnResolveJoinUserNameFromUPN += CommonShared.OnResolveJoinUserNameFromUPN;

        // Set the timeout of the security token cookie to the value of [Timer - Refresh active form]
        // for Internet Explorer. For Firefox the value is 15 minutes.
        CommonWeb.SetAdfsSecurityTokenTimeOut(oApp);

        AdfsConfig.RegisterHttpModules();

        oApp.Config.TryFillAadSyncSettingsFromAdfs(true);

        // Anti-forgery tokens are keyed on the name claim type.
        System.Web.Helpers.AntiForgeryConfig.UniqueClaimTypeIdentifier = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name";
      }

      AdfsLdapMapping.ConfigureAdditionalAadUserAttributes(oApp);
      EvdaBex.Apm.Agent.InitAgentForWebApplication();
    }
  }
}
