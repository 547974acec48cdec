/*
 * Limits Web API actions to callers whose claims grant a named kind of access. Four attribute
 * classes run the same check and differ only in the claim type they look for: task,
 * contacthistory, handler or popularitem. Each overrides IsAuthorized, so a false result makes the
 * base AuthorizeAttribute treat the request as unauthorized. AccessType is set where the attribute
 * is applied and names the claim value the caller must hold.
 */
using System;
using System.Security.Claims;
using System.Web.Http;
using System.Web.Http.Controllers;

namespace Dorneno.Kcs.Web.ReportApi.Authorization;

public class TaskAuthorizeAttribute : AuthorizeAttribute
{
    /// <summary>
    /// The claim value to require, compared ignoring case, so "read" and "READ" both match.
    /// </summary>
    public string? AccessType { get; set; }

    protected override bool IsAuthorized(HttpActionContext actionContext)
    {
        // A missing principal, or one that is not claims-based, is denied before any claim is
        // examined.
        if (actionContext.ControllerContext.RequestContext.Principal is not ClaimsPrincipal user)
        {
            return false;
        }

        // Passes if any single claim matches on both parts: the type must match exactly, including
        // case, while the value is matched ignoring case.
        return user.HasClaim(c => c.Type == "task" &&
                                  string.Equals(c.Value, AccessType, StringComparison.OrdinalIgnoreCase));
    }
}

public class ContactHistoryAuthorizeAttribute : AuthorizeAttribute
{
    public string? AccessType { get; set; }

    protected override bool IsAuthorized(HttpActionContext actionContext)
    {
        if (actionContext.ControllerContext.RequestContext.Principal is not ClaimsPrincipal user)
        {
            return false;
        }

        return user.HasClaim(c => c.Type == "contacthistory" &&
                                  string.Equals(c.Value, AccessType, StringComparison.OrdinalIgnoreCase));
    }
}

public class HandlerAuthorizeAttribute : AuthorizeAttribute
{
    public string? AccessType { get; set; }

    protected override bool IsAuthorized(HttpActionContext actionContext)
    {
        if (actionContext.ControllerContext.RequestContext.Principal is not ClaimsPrincipal user)
        {
            return false;
        }

        return user.HasClaim(c => c.Type == "handler" &&
                                  string.Equals(c.Value, AccessType, StringComparison.OrdinalIgnoreCase));
    }
}

public class PopularItemAuthorizeAttribute : AuthorizeAttribute
{
    public string? AccessType { get; set; }

    protected override bool IsAuthorized(HttpActionContext actionContext)
    {
        if (actionContext.ControllerContext.RequestContext.Principal is not ClaimsPrincipal user)
        {
            return false;
        }

        return user.HasClaim(c => c.Type == "popularitem" &&
                                  string.Equals(c.Value, AccessType, StringComparison.OrdinalIgnoreCase));
    }
}
