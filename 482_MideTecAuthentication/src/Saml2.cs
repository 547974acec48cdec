/*
 * Sets up SAML2 sign-in at application start. PreApplicationStart needs an app and an absolute
 * URL. It also needs a license and either a non-root path or UseSaml. It then cleans up the URL,
 * gives the SAML config the app and its setting handlers, sets the metadata cache, and starts the
 * HTTP module. Login and logout handlers are attached only when the module reports no start error
 * and Config.Enabled is true. Every other path returns false.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.Helpers;
using Dorneno.DornenoApp;
using Dorneno.TorraDex;
using Dorneno.Saml2;
using Sustainsys.Saml2;
using Config = Dorneno.Saml2.Config;

namespace MideTec.Authentication
{
    public class Saml2
    {
        static public bool PreApplicationStart(App app, String sWebAppUrl)
        {
            Trace.WriteLine("Saml2.PreApplicationStart called for url: " + (sWebAppUrl ?? "<null>"));
            if (app != null && sWebAppUrl != null && Uri.IsWellFormedUriString(sWebAppUrl, UriKind.Absolute))
            {
                Uri uriWebAppUrl = new Uri(sWebAppUrl);
                if (app.Config.SamlIsLicensed &&
                    (uriWebAppUrl.AbsolutePath.TrimEnd('/').Length > 0 || app.Config.UseSaml))
                {
                    // Adjust the URL to match the configuration.
                    CorrectWebAppUrl(ref sWebAppUrl, "/aspx");

                    Trace.WriteLine("Configuring SAML authentication for URL: " + sWebAppUrl);

                    // The context and setting handlers are set before
                    // HttpModule.PreApplicationStart is called, so they are in place while it
                    // runs.
                    Config.ApplicationContext = app;
                    Config.OnLoadSetting += app.Config.OnLoadSaml2Setting;
                    Config.OnSaveSetting += app.Config.OnSaveSaml2Setting;

                    IdentityProvider.MetadataDiskCacheDirectory = app.Config.SamlIdpMetadataCacheDirectory;
                    IdentityProvider.MetadataCacheDurationMinutes = app.Config.SamlIdpMetadataCacheDurationMinutes;

                    HttpModule.PreApplicationStart(sWebAppUrl);
                    // A non-empty message means the module start failed; returning here leaves the
                    // login and logout handlers unattached.
                    if (!string.IsNullOrEmpty(HttpModule.PreApplicationStartErrorMessage))
                    {
                        Trace.WriteLine("Saml2.PreApplicationStart: Error during PreApplicationStart: " + HttpModule.PreApplicationStartErrorMessage);
                        return false;
                    }
                    // When Config.Enabled is false, control falls through to return false with no
                    // handlers attached.
                    if (Config.Enabled)
                    {
                        HttpModule.OnLoggedIn += CommonShared.OnAdfsLoggedIn;
                        HttpModule.OnLoggedOut += CommonShared.OnAdfsLoggedOut;
                        // Anti-forgery tokens identify the user by the name-identifier claim.
                        AntiForgeryConfig.UniqueClaimTypeIdentifier = System.Security.Claims.ClaimTypes.NameIdentifier;

                        return true;
                    }
                }
                else
                {
                    Trace.WriteLine(string.Format("SAML2 not configured. SamlIsLicensed={0}, UseSaml={1}, AbsolutePath='{2}'", 
                        app.Config.SamlIsLicensed, app.Config.UseSaml, uriWebAppUrl.AbsolutePath));
                }
            }
            else if(app != null)
            {
                // Reached when the URL is null or not absolute; a null app returns false without
                // logging.
                Trace.WriteLine("Saml2.PreApplicationStart: WebApp URL passed is not a valid absolute URL: " + sWebAppUrl);
            }
            return false;
        }

        // Remove a doubled postfix "/aspx" from the WebApp url and thereby convert e.g. "aspx/aspx" to "aspx".
        // This correction is also applied before OidcConfig.PreApplicationStart.

        internal static void CorrectWebAppUrl(ref string sWebAppUrl, string sUrlPostfix)
        {
            if (sWebAppUrl.EndsWith(sUrlPostfix+sUrlPostfix, StringComparison.OrdinalIgnoreCase))
            {
                String sCorrectedWebAppUrl = sWebAppUrl.Substring(0, sWebAppUrl.Length - sUrlPostfix.Length);
                Trace.WriteLine(string.Format("Correcting WebAppUrl from '{0}' to '{1}'", sWebAppUrl, sCorrectedWebAppUrl));
                sWebAppUrl = (sCorrectedWebAppUrl);
            }
        }
    }
}
