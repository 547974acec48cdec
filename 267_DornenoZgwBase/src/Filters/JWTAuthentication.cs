using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.Zgw.Base.Controllers;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Exceptions;
using Microsoft.IdentityModel.Tokens;
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http.Controllers;

namespace Dorneno.Zgw.Base.Filters
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
	public class JWTAuthentication : System.Web.Http.AuthorizeAttribute
	{
		private const string ZGW = "ZGW";
		private const string CLIENTID = "client_id";
		private const string USERID = "user_id";

		public override void OnAuthorization(HttpActionContext actionContext)
		{
			try
			{
				// Cast the controller to the base type 
				var controller = actionContext.ControllerContext.Controller as BaseControllerBase;

				// Instantiate token service
				var tokenService = new TokenService();

				// Retrieve the JWT
				string tokenString = tokenService.RetrieveTokenString(actionContext);

				// Extract the value of client_id from the token
				string clientId = tokenService.GetClaim(tokenString, JWTAuthentication.CLIENTID);
				string userId = tokenService.GetClaim(tokenString, USERID, true);
				if (string.IsNullOrEmpty(userId))
				{
					userId = clientId;
				}
				string strUserToken = "ZGW_JWT_" + clientId + "_" + userId;

				// Verify if it has been validated before
				string s = HttpRuntime.Cache.Get(strUserToken) as string;

				controller.ClientId = clientId;

				if (!string.IsNullOrEmpty(s) && tokenString.Equals(s.Split('|')[0]))
				{
					userId = s.Split('|')[1];
					controller.App = GetAndValidateApplicationObject(userId);
					return;
				}

				// Retrieve the shared secret based on the client_id
				string clientSecret = GetSharedSecret(clientId);

				// Gets the parameters for validation
				TokenValidationParameters validationParameters = tokenService.GetValidationParameters(clientId, clientSecret);

				// Will throw on Jwt Token on any validation error
				tokenService.ValidateToken(tokenString, validationParameters);

                if (userId.IndexOf('@') > 0)
                {
					// Extract the user name from an e-mail address.
					userId = Dorneno.EvdaBex.CommonWeb.DornenoApp.User.UserNameFromEmailAddress(userId);
				}

				controller.App = GetAndValidateApplicationObject(userId);

				//rather than validating the token each time and creating a new app connection object
				string cacheValue = tokenString + "|" + userId;
				DateTime cacheExpiry = DateTime.UtcNow.AddMinutes(5);
				long exp;
				if (long.TryParse(tokenService.GetClaim(tokenString, "exp", true), out exp) && DateTimeOffset.FromUnixTimeSeconds(exp).UtcDateTime < cacheExpiry)
				{
					cacheExpiry = DateTimeOffset.FromUnixTimeSeconds(exp).UtcDateTime;
				}
				HttpRuntime.Cache.Insert(strUserToken, cacheValue, null, cacheExpiry, System.Web.Caching.Cache.NoSlidingExpiration);
			}
			catch (Exception ex)
			{
				throw new ForbiddenException(ex.Message);
			}
		}

		private App GetAndValidateApplicationObject(string userName)
		{
			App app = DornenoGlobal.GetWebAppObject(HttpContext.Current, ZGW, userName, (int)App.AccessMode.ACC_READWRITE, DornenoGlobal.WebAppCacheProperties.userAuthenticated);
			if (app == null || app.User.UserItem == null || !app.User.UserItem.Enabled)
			{
				throw new Exception("User_Id/Client_Id : " + userName + " are not registered or not an active User.");
			}

			return app;
		}

		private string GetSharedSecret(string clientId)
		{
			string clientSecret = string.Empty;
			var connectSystem = new VelviVia.Mapping.ConnectSystem(EvdaBex.CommonWeb.DornenoApp);
			connectSystem.SystemCode = clientId;

			if (connectSystem.SystemKey.Length > 0 && !string.IsNullOrEmpty(connectSystem.ApiClientSecret))
			{
				//found it, this will be the signing key
				clientSecret = connectSystem.ApiClientSecret;
			}

			// No valid client secret found, return error
			if (string.IsNullOrEmpty(clientSecret))
			{
				throw new Exception("ApiClientSecret is not registered for ClientId : " + clientId);
			}

			return clientSecret;
		}
	}
}
