// The API's filters named by BaseController and declared nowhere in the first commit, written from their callers.
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Principal;
using System.Threading;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using SydaFen.RestApi.Controllers;
using SydaFen.RestApi.Model;
using SydaFen.RestApi.Services.Auth;

namespace SydaFen.RestApi.Filters
{
	/// <summary>Lets a request through only with a valid access token of the API (Authorization: Bearer, issued by
	/// auth/token); the controller then works as the token's user, who must be an enabled user. Otherwise 401.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true)]
	public class RestAuthorizeAttribute : AuthorizationFilterAttribute, IRequestAuthentication
	{
		public override void OnAuthorization(HttpActionContext actionContext)
		{
			HttpResponseMessage oRefused = ValidateRequest(actionContext);
			if (oRefused != null)
				actionContext.Response = oRefused;
		}

		public HttpResponseMessage ValidateRequest(HttpActionContext actionContext)
		{
			HttpRequestMessage oRequest = actionContext.Request;
			var oAuthorization = oRequest.Headers.Authorization;
			if (oAuthorization == null || !string.Equals(oAuthorization.Scheme, "Bearer", StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(oAuthorization.Parameter))
				return Unauthorized(oRequest);
			var oAuthService = actionContext.ControllerContext.Configuration.DependencyResolver.GetService(typeof(IAuthService)) as IAuthService;
			if (oAuthService == null)
				return Unauthorized(oRequest);
			string sClientId;
			string sUserName = oAuthService.GetUser(oAuthorization.Parameter, oRequest.Headers.Host, out sClientId);
			if (string.IsNullOrEmpty(sUserName))
				return Unauthorized(oRequest);
			App oApp = DornenoGlobal.GetWebAppObject(HttpContext.Current, AuthService.AppName, sUserName, (int)App.AccessMode.ACC_READWRITE, DornenoGlobal.WebAppCacheProperties.userAuthenticated);
			if (oApp == null || oApp.User == null || oApp.User.UserItem == null || !oApp.User.UserItem.Enabled)
				return Unauthorized(oRequest);
			IPrincipal oPrincipal = new GenericPrincipal(new GenericIdentity(sUserName, "Bearer"), new string[0]);
			if (HttpContext.Current != null)
				HttpContext.Current.User = oPrincipal;
			Thread.CurrentPrincipal = oPrincipal;
			var oController = actionContext.ControllerContext.Controller as BaseControllerBase;
			if (oController != null)
			{
				oController.App = oApp;
				oController.ConnectSystemKey = sClientId;
			}
			return null;
		}

		private static HttpResponseMessage Unauthorized(HttpRequestMessage oRequest)
		{
			HttpResponseMessage oResponse = oRequest.CreateResponse(HttpStatusCode.Unauthorized, new AuthRequestError { error = "invalid_token", error_description = "Unauthorized" });
			oResponse.Headers.WwwAuthenticate.Add(new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer"));
			return oResponse;
		}
	}

	/// <summary>Answers the services' exceptions: NotFound 404, Forbidden 403, BusinessException and wrong arguments 400
	/// (the business error's number and message), anything else 500.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true)]
	public class RestExceptionFilterAttribute : ExceptionFilterAttribute
	{
		public override void OnException(HttpActionExecutedContext context)
		{
			Exception ex = context.Exception;
			if (ex is HttpResponseException)
				return;
			Trace.WriteLine(ex);
			HttpRequestMessage oRequest = context.Request;
			if (ex is NotFoundException)
				context.Response = oRequest.CreateErrorResponse(HttpStatusCode.NotFound, ex.Message);
			else if (ex is ForbiddenException)
				context.Response = oRequest.CreateErrorResponse(HttpStatusCode.Forbidden, ex.Message);
			else if (ex is BusinessException)
				context.Response = oRequest.CreateResponse(HttpStatusCode.BadRequest, new { code = (int)((BusinessException)ex).Type, type = ((BusinessException)ex).Type.ToString(), message = ex.Message });
			else if (ex is ArgumentException || ex is FormatException)
				context.Response = oRequest.CreateErrorResponse(HttpStatusCode.BadRequest, ex.Message);
			else
				context.Response = oRequest.CreateErrorResponse(HttpStatusCode.InternalServerError, "Internal server error");
		}
	}

	/// <summary>With the engine's error logging and profiling on (the controller's VerboseTraceEnabled), traces each request
	/// and its answer.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true)]
	public class VerboseRequestTraceFilterAttribute : ActionFilterAttribute
	{
		public override void OnActionExecuted(HttpActionExecutedContext context)
		{
			var oController = context.ActionContext.ControllerContext.Controller as BaseControllerBase;
			if (oController != null && oController.VerboseTraceEnabled)
			{
				Trace.WriteLine(string.Format("REST API {0} {1} -> {2}", context.Request.Method, context.Request.RequestUri,
					context.Response == null ? (context.Exception == null ? "-" : context.Exception.Message) : ((int)context.Response.StatusCode).ToString()));
			}
		}
	}

	/// <summary>CORS for the client applications: a request from an origin that a Connect system lists among its allowed
	/// URLs (CONNECTSYSTEMS.ALLOWED_URLS, comma-separated) is answered with that origin allowed, with credentials.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true)]
	public class ApiCorsPolicyAttribute : ActionFilterAttribute
	{
		public override void OnActionExecuted(HttpActionExecutedContext context)
		{
			if (context.Response == null || !context.Request.Headers.Contains("Origin"))
				return;
			string sOrigin = context.Request.Headers.GetValues("Origin").FirstOrDefault();
			var oController = context.ActionContext.ControllerContext.Controller as BaseControllerBase;
			if (string.IsNullOrEmpty(sOrigin) || oController == null)
				return;
			try
			{
				var oSystems = new VelviVia.Mapping.ConnectSystem(oController.App).GetConnectSystems();
				bool bAllowed = oSystems != null && oSystems.Columns.Contains("ALLOWED_URLS") && oSystems.Rows.Cast<System.Data.DataRow>()
					.SelectMany(r => Convert.ToString(r["ALLOWED_URLS"]).Split(','))
					.Any(u => u.Trim().Length > 0 && sOrigin.TrimEnd('/').Equals(new Uri(u.Trim()).GetLeftPart(UriPartial.Authority), StringComparison.OrdinalIgnoreCase));
				if (bAllowed)
				{
					context.Response.Headers.TryAddWithoutValidation("Access-Control-Allow-Origin", sOrigin);
					context.Response.Headers.TryAddWithoutValidation("Access-Control-Allow-Credentials", "true");
					context.Response.Headers.TryAddWithoutValidation("Vary", "Origin");
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
	}

	/// <summary>A request that changes data (not GET, HEAD or OPTIONS) and comes with the site's cookies instead of an access
	/// token must carry the anti-forgery token: the RequestVerificationToken header equal to the __RequestVerificationToken
	/// cookie; else 403.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true)]
	public class AntiForgeryTokenValidatorAttribute : ActionFilterAttribute
	{
		internal const string CookieName = "__RequestVerificationToken";
		internal const string HeaderName = "RequestVerificationToken";

		public override void OnActionExecuting(HttpActionContext actionContext)
		{
			HttpRequestMessage oRequest = actionContext.Request;
			if (oRequest.Method == HttpMethod.Get || oRequest.Method == HttpMethod.Head || oRequest.Method == HttpMethod.Options || oRequest.Headers.Authorization != null)
				return;
			var oCookie = oRequest.Headers.GetCookies(CookieName).SelectMany(c => c.Cookies).FirstOrDefault(c => c.Name == CookieName);
			if (oCookie == null && !oRequest.Headers.GetCookies().Any())
				return;
			string sHeader = oRequest.Headers.Contains(HeaderName) ? oRequest.Headers.GetValues(HeaderName).FirstOrDefault() : null;
			if (oCookie == null || string.IsNullOrEmpty(sHeader) || !string.Equals(oCookie.Value, sHeader, StringComparison.Ordinal))
				actionContext.Response = oRequest.CreateErrorResponse(HttpStatusCode.Forbidden, "Anti-forgery token missing or invalid");
		}
	}
}
