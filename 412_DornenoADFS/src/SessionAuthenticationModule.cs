/*
 * Extends the WIF session authentication module to control session token lifetimes and to recover
 * from session cookies that fail to read. Whenever a token is created or received, the session
 * token handler is first replaced through AdfsConfig, then the token is rebuilt to last
 * SecurityTokenTimeOutMinutes from now. Received tokens are rebuilt only when near expiry or when
 * sent by the desktop client recognised from the user agent. One static subscriber can be told
 * about each renewed token, and requests whose authentication throws are traced and signed out.
 */
using System;
using System.Web;
using System.IdentityModel.Tokens;
using Microsoft.IdentityModel.Web;
using System.Diagnostics;
using Microsoft.IdentityModel.Tokens;
using Microsoft.IdentityModel.Claims;
using Microsoft.IdentityModel.Protocols.WSFederation;

namespace Dorneno.ADFS
{
   public class SessionAuthenticationModule : Microsoft.IdentityModel.Web.SessionAuthenticationModule
   {
      public static string CustomCookiePath = null;
      /// <summary>
      /// Set from ADFSSESSIONMODE when the type initializes and copied into IsSessionMode by each
      /// new module instance, so a later change affects only modules constructed afterwards.
      /// </summary>
      public static bool SessionMode = false;
      private const int DEFAULT_SECURITYTOKENTIMEOUTMINUTES = 10080;
      /// <summary>
      /// Read on every token creation or renewal, so a change applies to the next token built.
      /// </summary>
      public static int SecurityTokenTimeOutMinutes = DEFAULT_SECURITYTOKENTIMEOUTMINUTES;

      internal static bool UseD5SessionCookies = false;

      public delegate void TokenReceived(SessionSecurityToken token);
      private static event TokenReceived m_OnTokenReceived = null;

      public static event TokenReceived OnTokenReceived
      {
         // Only the first handler is kept: while one is attached, further additions are ignored,
         // so at most one subscriber receives renewed tokens until it is removed.
         add
         {
            if (m_OnTokenReceived == null)
               m_OnTokenReceived += value;
         }
         remove
         {
            m_OnTokenReceived -= value;
         }
      }

      static SessionAuthenticationModule()
      {
         // ConvertNullToBool turns a missing setting into false and accepts values such as 1, Y,
         // J, TRUE or YES regardless of case.
         SessionMode = DornenoGlobal.ConvertNullToBool(System.Configuration.ConfigurationSettings.AppSettings["ADFSSESSIONMODE"]);
      }

      public SessionAuthenticationModule() :
         base()
      {
         CookieHandler = new CookieHandler(2016);
         IsSessionMode = SessionMode;
      }

      protected override void InitializePropertiesFromConfiguration(string serviceName)
      {
         // The base implementation is not called; the handler replacement through AdfsConfig is
         // all that happens here.
         AdfsConfig.ReplaceSessionSecurityTokenHandler(FederatedAuthentication.ServiceConfiguration, false);
      }

      protected override void OnSessionSecurityTokenReceived(SessionSecurityTokenReceivedEventArgs args)
      {
         // Repeated for every received token, so the replacement has run before any renewal below.
         AdfsConfig.ReplaceSessionSecurityTokenHandler(FederatedAuthentication.ServiceConfiguration, false);
         bool bIsJoinNow = IsJoinNowDesktopClient;
         // A token still valid is renewed once less than half the lifetime is left; with the default 10080
         // minutes, that means under 3.5 days. Desktop clients with a non-persistent token are
         // always reissued while it is valid. An expired token is left to the handler, which refuses it.
         if (args.SessionToken.ValidTo > DateTime.UtcNow && (args.SessionToken.ValidTo < DateTime.UtcNow.AddMinutes(SecurityTokenTimeOutMinutes / 2) || (bIsJoinNow && !args.SessionToken.IsPersistent)))
         {
            // The threshold uses integer division: a 15-minute timeout gives 7, so renewal starts
            // once fewer than 7 minutes remain. Desktop clients always get the 10080-minute
            // default and a persistent token, whatever SecurityTokenTimeOutMinutes holds.
            SessionSecurityToken newToken = Microsoft.IdentityModel.Web.FederatedAuthentication.SessionAuthenticationModule.CreateSessionSecurityToken(
                     args.SessionToken.ClaimsPrincipal, 
                     args.SessionToken.Context,
                     DateTime.UtcNow, 
                     DateTime.UtcNow.AddMinutes(bIsJoinNow ? DEFAULT_SECURITYTOKENTIMEOUTMINUTES : SecurityTokenTimeOutMinutes), 
                     bIsJoinNow || args.SessionToken.IsPersistent);
            // The new token keeps the old principal, context and session-mode flag; only the
            // validity window and, for desktop clients, persistence change.
            newToken.IsSessionMode = args.SessionToken.IsSessionMode;

            LogNonStandardTokenTimeOut (newToken);
            // ReissueCookie makes the module write the replacement token back to the cookie; the
            // subscriber, if any, then receives that same new token.
            args.ReissueCookie = true;
            Trace.WriteLine(string.Format("OnSessionSecurityTokenReceived: ValidTo changed from  {0} to {1}.", args.SessionToken.ValidTo, newToken.ValidTo));
            args.SessionToken = newToken;
            if (m_OnTokenReceived != null)
               m_OnTokenReceived(newToken);
         }
         // The base handler always runs, with either the original or the replacement token.
         base.OnSessionSecurityTokenReceived(args);
      }

      public static bool IsJoinNowDesktopClient
      {
         get
         {
            bool bResult = false;
            // Case-sensitive search for "/JOINNOW/" anywhere in the current request's User-Agent
            // header; a missing or empty header means false.
            string sUserAgent = HttpContext.Current.Request.Headers["User-Agent"];
            if (sUserAgent != null && sUserAgent.Length > 0)
               bResult = sUserAgent.IndexOf("/JOINNOW/") >= 0;

            return bResult;
         }
      }

      protected override void OnSessionSecurityTokenCreated(SessionSecurityTokenCreatedEventArgs args)
      {
         AdfsConfig.ReplaceSessionSecurityTokenHandler(FederatedAuthentication.ServiceConfiguration, false);

         // Each newly created token is replaced by one valid from now for
         // SecurityTokenTimeOutMinutes, keeping principal, context, persistence and session mode;
         // no subscriber is notified and the base handler is not called.
         SessionSecurityToken token = Microsoft.IdentityModel.Web.FederatedAuthentication.SessionAuthenticationModule.CreateSessionSecurityToken(
            args.SessionToken.ClaimsPrincipal, args.SessionToken.Context, DateTime.UtcNow, DateTime.UtcNow.AddMinutes(SecurityTokenTimeOutMinutes), args.SessionToken.IsPersistent);
         token.IsSessionMode = args.SessionToken.IsSessionMode;
         LogNonStandardTokenTimeOut (token);
         args.SessionToken = token;
      }

      private static bool m_bLogNonStandardTokenTimeOut = false;

      private static void LogNonStandardTokenTimeOut(SessionSecurityToken sst)
      {
         // The static flag limits this to one trace line per process, written the first time a
         // token is built with a non-default timeout.
         if (SecurityTokenTimeOutMinutes != DEFAULT_SECURITYTOKENTIMEOUTMINUTES && !m_bLogNonStandardTokenTimeOut)
         {
            m_bLogNonStandardTokenTimeOut = true;
            Trace.WriteLine(string.Format("Using ADFS session security token time-out of {0} minutes instead of the default of 7 days.", SecurityTokenTimeOutMinutes));
         }
      }

      protected override void OnAuthenticateRequest(object sender, EventArgs eventArgs)
      {
         try
         {
            // Runs before any cookie is read; an exception here skips authentication and leads to
            // the sign-out below.
            AdfsConfig.CheckProxyForwardedRealm();

            try
            {
               SessionSecurityToken token;
               // A trial read whose token is discarded: an exception only triggers the diagnostic
               // traces below, after which the base module still processes the request.
               TryReadSessionTokenFromCookie(out token);
            }
            catch
            {
               Trace.WriteLine("Cookiehandler: " + CookieHandler.GetType().AssemblyQualifiedName);
               SessionSecurityTokenHandler sessionSecurityTokenHandler = ServiceConfiguration.SecurityTokenHandlers[typeof(SessionSecurityToken)] as SessionSecurityTokenHandler;
               Trace.WriteLine("sessionSecurityTokenHandler: " + sessionSecurityTokenHandler.GetType().AssemblyQualifiedName);
               foreach (var ct in Microsoft.IdentityModel.Tokens.SessionSecurityTokenHandler.DefaultCookieTransforms)
                  Trace.WriteLine("CookieTransform: " + ct.GetType().AssemblyQualifiedName);

               // Only the length of the cookie text is traced, never its content; the cast expects
               // the handler type set in the constructor.
               string sInvalidCookieValue = ((CookieHandler)CookieHandler).CookieText;
               if (sInvalidCookieValue == null)
                  sInvalidCookieValue = "[null]";
               else
                  sInvalidCookieValue = string.Format("[{0} characters]", sInvalidCookieValue.Length);
               Trace.WriteLine("Invalid cookie detected: " + sInvalidCookieValue);
            }

            base.OnAuthenticateRequest(sender, eventArgs);
         }
         catch (Exception ex)
         {
            // Any failure from the proxy check or the base authentication is traced, the
            // D5UserName cookie is logged if present, and the session is signed out instead of the
            // error propagating.
            Trace.Write(ex);
            LogD5UserName();
            SignOut();
         }
      }

      private void LogD5UserName()
      {
         try
         {
            // Errors while reading the cookie are swallowed so that logging cannot stop the
            // sign-out that follows.
            if (HttpContext.Current != null && HttpContext.Current.Request != null && Array.IndexOf(HttpContext.Current.Request.Cookies.AllKeys, "D5UserName") >= 0)
            {
               Trace.WriteLine("D5UserName: " + HttpContext.Current.Request.Cookies["D5UserName"].Value);
            }
         }
         catch { }
      }

      public static string GetCurrentStsUrl()
      {
         try
         {
            if (FederatedAuthentication.SessionAuthenticationModule != null)
            {
               SessionSecurityToken sst = FederatedAuthentication.SessionAuthenticationModule.ContextSessionSecurityToken;
               if (sst != null)
               {
                  string sContext = sst.Context;
                  if (!string.IsNullOrEmpty(sContext))
                  {
                     int iUrlStartIndex = sContext.IndexOf("https://");
                     if (iUrlStartIndex >= 0)
                     {
                        Uri urlSts = new Uri(sContext.Substring(iUrlStartIndex));
                        if (urlSts.IsWellFormedOriginalString())
                           return urlSts.GetLeftPart(UriPartial.Path);
                     }
                  }
               }
            }
         }
         catch (Exception ex)
         {
            Trace.Write(ex);
         }
         return null;
      }
   }
}
