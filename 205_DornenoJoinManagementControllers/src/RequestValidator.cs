/*
 * Provides a class-level authorization attribute that lets a request through only when
 * ValidateClient accepts its client against the configured whitelisted addresses.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Web.Http.Controllers;
using Dorneno.Join.Management.Common;
using Dorneno.DornenoApp;
using System.Web.Http;

namespace Dorneno.Join.Management.Controllers
{
  /// <summary>
  /// Authorizes inbound requests against the whitelisted client addresses
  /// </summary>
  [AttributeUsage(AttributeTargets.Class)]
  public class RequestValidator : AuthorizeAttribute
  {
    #region properties
    private App m_App = null;

    /// <summary>
    /// The App is read lazily from CommonWeb on first access and then cached.
    /// </summary>
    private App App
    {
      get
      {
        if (m_App == null)
        {
          m_App = Dorneno.EvdaBex.CommonWeb.DornenoApp;
        }
        return m_App;
      }
      set
      {
        m_App = value;
      }
    }
    #endregion

    /// <summary>
    /// Rejects the request with 401 when the client is not whitelisted
    /// </summary>
    /// <param name="actionContext"></param>
    public override void OnAuthorization(HttpActionContext actionContext)
    {
      try
      {
        // The base authorization is not called, so this address check alone decides.
        if (!ValidateClient.IsAuthorized(App.Config.WhiteListedBeheerIPs, actionContext.Request))
        {
          throw new UnauthorizedAccessException("Unauthorized access");
        }
      }
      catch (Exception e)
      {
        // Any exception, including a configuration read failure, also ends in 401. Setting
        // Response stops the action from running.
        Trace.WriteLine(e);
        actionContext.Response = actionContext.Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized access");
      }
    }
  }
}
