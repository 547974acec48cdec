using System;
using System.Diagnostics;
using System.Web;
using System.Web.Caching;
using System.Web.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using Decos.TorraDex;


namespace Dorneno.SydaFen
{
  /// <summary>
  /// SOAP header that client calls send so the service can check their session before the call
  /// runs.
  /// </summary>
  [WebService(Namespace = "http://decosdirect/server")]
  public class AuthHeader : SoapHeader
  {
    public string ClientId;
    public string SessionId;
    public string UserId;
    public string Language;
    public string ClientApplicationId = String.Empty;


    /// <summary>
    /// Returns true only when the header passes one of two checks: a login entry stored for this
    /// user, browser and IP, or SessionId decrypting to the same first 32 characters as ClientId. A null
    /// SessionId or ClientId always fails.
    /// </summary>
    public bool Authenticated()
    {
      bool result = false;  // Default = FALSE  , we dont allow any call without authentication to succeed

      if ((SessionId == null) || (ClientId == null)) return false;

      string sAppName;
      // UserId is not null-checked here, so a header with SessionId and ClientId but no UserId
      // throws on Length.
      if (Config.IsJoinNowDesktopClient && (UserId.Length > 0))
      {
        result = VerifyLoginEntry(UserId);
        if (!result)
        {
          // Check if we have a special case;
          // Startup of the client by means of external url call.
          // We want to force a new login, but every next call to the service must be authenticated
          string sEncryptedPart = NortaLia.DornenoDecrypt(ClientId.Substring(32, ClientId.Length - 32));

          clsDirectApp OLDAPP = new clsDirectApp(UserId, System.Web.HttpContext.Current);
          if (UserId.IndexOf(sEncryptedPart) < 0)
          {
            // When the decrypted part is not in UserId, only a performance test environment gets
            // through, and only if both values start with its app name.
            if (Config.IsPerformanceTestEnvironment(out sAppName))
            {
              if (UserId.StartsWith(sAppName) && sEncryptedPart.StartsWith(sAppName))
              {
                result = true;
                // We can still fix the cached header thing
                SetAllowedLoginEntry(UserId);
              }
            }
          }
          else if ((sEncryptedPart.Length > 0) && (UserId.IndexOf(sEncryptedPart) == 0) && (OLDAPP.IsDecosDirectUser(UserId)))
          {
            result = true;
            // We can still fix the cached header thing
            SetAllowedLoginEntry(UserId);
          }
          else
            result = false;
        }

        return result;
      }

      /* Otherwise Known as pre JoinNow Implementation*/
      result = (NortaLia.DornenoDecrypt(SessionId).Substring(0, 32).Equals(ClientId.Substring(0, 32)));

      if (result && UserId.Length > 0)
      {
        result = VerifyLoginEntry(UserId);
      }


      return result;
    }

    /// <summary>
    /// Stores a login ticket for this user, user agent and IP in the web cache with a 24-hour sliding
    /// expiry, and also as a user variable, so later calls pass VerifyLoginEntry without a new
    /// login.
    /// </summary>
    public void SetAllowedLoginEntry(string sUserId)
    {
      // When all this succeeds we can store a ticket for future covenience including something of our session
      //
      try
      {
        sUserId = sUserId.ToUpper();

        string sCacheFieldId = GetUserAgentCRC();
        // The value is "UA", then the first 8 timestamp characters, then "|" and the cache key.
        // Its first 10 characters are "UA" plus that 8-character prefix.
        string sLastLoginSetVariable = "UA" + DornenoGlobal.TimestampString().Substring(0, 8) + "|" + sCacheFieldId;

        HttpRuntime.Cache.Insert(sCacheFieldId + "|" + sUserId, sLastLoginSetVariable, null, Cache.NoAbsoluteExpiration, new TimeSpan(24, 0, 0));
        App OLDAPP = DornenoGlobal.GetWebAppObject(HttpContext.Current, "ClientHeaderValidation", DornenoGlobal.WebAppCacheProperties.UserOnly);
        if ((OLDAPP != null) && (!OLDAPP.DataConn.DatabaseConnectionError))
        {
          OLDAPP.User.SetUserVar(sUserId, sLastLoginSetVariable, "LastDornenoDirectLogin");

          // Cleanup
          string sFilter = "WHERE SESSION_VARIABLE LIKE 'UA%' AND SESSION_VARIABLE NOT LIKE '" + sLastLoginSetVariable.Substring(0, 10) + "%' AND USER_KEY=" + OLDAPP.DataConn.SqlEncode(sUserId);

          OLDAPP.DataConn.SqlExec("DELETE FROM USER_VAR " + sFilter);


        }
      }
      catch (Exception ex)
      {
        // Failures are only traced, so a failed store leaves the caller's result unchanged.
        Trace.Write(ex);
      }
    }

    /// <summary>
    /// The key combines a CRC of user agent and remote IP, so a ticket only matches the same
    /// browser from the same address.
    /// </summary>
    private string GetUserAgentCRC()
    {
      return "LGN" + DornenoGlobal.DornenoCrc32(System.Web.HttpContext.Current.Request.UserAgent + "|" + DornenoGlobal.GetRemoteIP(HttpContext.Current));
    }

    private bool VerifyLoginEntry(string sUserId)
    {
      try
      {
        sUserId = sUserId.ToUpper();

        string sCacheFieldId = GetUserAgentCRC();
        // The web cache is checked first, and the database is read only when the cache holds no
        // entry.
        string sLastLoginCachedVariable = DornenoGlobal.ConvertNullAndTrim(HttpRuntime.Cache[sCacheFieldId + "|" + sUserId]);
        if (sLastLoginCachedVariable.Length == 0)
        {
          App OLDAPP = DornenoGlobal.GetWebAppObject(HttpContext.Current, "ClientHeaderValidation", DornenoGlobal.WebAppCacheProperties.UserOnly);
          if ((OLDAPP != null) && (!OLDAPP.DataConn.DatabaseConnectionError))
            sLastLoginCachedVariable = OLDAPP.User.GetUserVar(sUserId, "UA" + DornenoGlobal.TimestampString().Substring(0, 8) + "|" + sCacheFieldId, string.Empty);
        }
        // Any non-empty value counts as a match, and its content is not compared.
        if (sLastLoginCachedVariable.Length > 0)
        {
          //Everything matches 
          return true;
        }

      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }

      // Invalid
      return false;
    }



  }
}
