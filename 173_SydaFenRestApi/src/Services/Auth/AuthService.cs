// The API's sign-in (IAuthService), declared nowhere in the first commit and written from its callers (AuthController,
// RestAuthorize). Client applications are the engine's Connect systems: client_id is the system's code, client_secret its
// API client secret (CONNECTSYSTEMS.APICLIENT_SECRET), redirect URIs its allowed URLs (ALLOWED_URLS). Codes and tokens are
// AuthTokens (user, client, host, expiry) encrypted with the site's token key (appSettings RESTAPITOKENKEY, a base64
// AES key shared by the servers of one site; a key drawn per process when unset), each kind under its own key so that one
// cannot stand for another. A client signing in with its secret alone works as the user named like its code, as the ZGW
// APIs take it. Revoked tokens are kept in memory until they expire.
using System;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Configuration;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.Shared;
using Newtonsoft.Json;
using SydaFen.RestApi.Model;
using VelviVia.Mapping;

namespace SydaFen.RestApi.Services.Auth
{
	public partial class AuthService : BaseApiService, IAuthService
	{
		/// <summary>The application name under which the API opens the engine for a request (DornenoGlobal.GetWebAppObject).</summary>
		internal const string AppName = "RESTAPI";

		internal static readonly TimeSpan AccessTokenLifeTime = TimeSpan.FromHours(1);
		internal static readonly TimeSpan RefreshTokenLifeTime = TimeSpan.FromDays(14);
		internal static readonly TimeSpan CodeLifeTime = TimeSpan.FromMinutes(5);

		private static readonly Lazy<string> s_DrawnKey = new Lazy<string>(() =>
		{
			byte[] key = new byte[32];
			using (var rng = RandomNumberGenerator.Create())
				rng.GetBytes(key);
			return Convert.ToBase64String(key);
		});

		private enum TokenKind { Code, Access, Refresh }

		private sealed class TokenData
		{
			public string UserName { get; set; }
			public string HostName { get; set; }
			public string ClientId { get; set; }
			public DateTime ExpiryDate { get; set; }
		}

		/// <summary>The engine without a signed-in user, for looking the client applications up.</summary>
		public override App App
		{
			get { return base.App ?? (base.App = DornenoGlobal.GetWebAppObject(HttpContext.Current, AppName, DornenoGlobal.WebAppCacheProperties.Default)); }
			set { base.App = value; }
		}

		private static string KeyOf(TokenKind kind)
		{
			string sKey = WebConfigurationManager.AppSettings["RESTAPITOKENKEY"];
			byte[] baseKey = Convert.FromBase64String(string.IsNullOrEmpty(sKey) ? s_DrawnKey.Value : sKey);
			using (var hmac = new HMACSHA256(baseKey))
				return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(kind.ToString())));
		}

		private static string Issue(TokenKind kind, string sUserName, string sClientId, string sHostName, TimeSpan lifeTime)
		{
			return new AuthToken(sUserName, sClientId, null, KeyOf(kind), DateTime.UtcNow.Add(lifeTime), sHostName ?? string.Empty).GetCode();
		}

		/// <summary>The token's contents when it is one of this kind, unexpired, not revoked and issued for this host; else null.</summary>
		private static TokenData Read(TokenKind kind, string sToken, string sHostName)
		{
			// The code is the ciphertext followed by the IV (16 bytes, 24 base64 characters).
			if (string.IsNullOrEmpty(sToken) || sToken.Length <= 24)
				return null;
			string sPlain;
			if (!Cryptography.TryDecrypt(sToken.Substring(0, sToken.Length - 24), KeyOf(kind), sToken.Substring(sToken.Length - 24), out sPlain) || string.IsNullOrEmpty(sPlain))
				return null;
			TokenData data;
			try
			{
				data = JsonConvert.DeserializeObject<TokenData>(sPlain);
			}
			catch (JsonException)
			{
				return null;
			}
			if (data == null || string.IsNullOrEmpty(data.UserName) || DateTime.UtcNow > data.ExpiryDate.ToUniversalTime())
				return null;
			if (!string.IsNullOrEmpty(data.HostName) && !string.Equals(data.HostName, sHostName ?? string.Empty, StringComparison.OrdinalIgnoreCase))
				return null;
			if (HttpRuntime.Cache.Get(RevokedKey(sToken)) != null)
				return null;
			return data;
		}

		private static string RevokedKey(string sToken)
		{
			using (var sha = SHA256.Create())
				return "RESTAPI_REVOKED_" + Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(sToken)));
		}

		private ConnectSystem Client(string sClientId)
		{
			return ConnectSystem.GetSystemByCode(App, sClientId);
		}

		public string GetUser(string sAccessToken, string sHostName, out string sClientId)
		{
			TokenData data = Read(TokenKind.Access, sAccessToken, sHostName);
			sClientId = data == null ? string.Empty : data.ClientId;
			return data == null ? string.Empty : data.UserName;
		}

		public bool IsValidAuthToken(string sAuthToken, string sHostName)
		{
			return IsValidAccessToken(sAuthToken, sHostName);
		}

		public bool IsValidAccessToken(string sAccessToken, string sHostName)
		{
			return Read(TokenKind.Access, sAccessToken, sHostName) != null;
		}

		public AuthRequestErrors ValidateClientApp(string sClientId, string sClientSecret)
		{
			if (string.IsNullOrEmpty(sClientId))
				return AuthRequestErrors.invalid_request;
			ConnectSystem oClient = Client(sClientId);
			if (oClient == null)
				return AuthRequestErrors.invalid_client;
			if (sClientSecret != null && (string.IsNullOrEmpty(oClient.ApiClientSecret) || !SameSecret(oClient.ApiClientSecret, sClientSecret)))
				return AuthRequestErrors.invalid_client;
			return AuthRequestErrors.None;
		}

		/// <summary>Compares the secrets in constant time (over their hashes).</summary>
		private static bool SameSecret(string a, string b)
		{
			using (var sha = SHA256.Create())
			{
				byte[] ha = sha.ComputeHash(Encoding.UTF8.GetBytes(a));
				byte[] hb = sha.ComputeHash(Encoding.UTF8.GetBytes(b));
				int iDiff = 0;
				for (int i = 0; i < ha.Length; i++)
					iDiff |= ha[i] ^ hb[i];
				return iDiff == 0;
			}
		}

		/// <summary>The site's sign-in page (ASPXSITE), which comes back to the authorize endpoint with the request's query.</summary>
		public string AuthRedirectUrl(bool bRedirectThroughLoggedOutPage = false)
		{
			string sSite = (WebConfigurationManager.AppSettings["ASPXSITE"] ?? string.Empty).TrimEnd('/');
			if (sSite.Length == 0)
				return string.Empty;
			return sSite + (bRedirectThroughLoggedOutPage ? "/LoggedOut.aspx?ReturnUrl=" : "/Login.aspx");
		}

		public string GetAuthorizationCode(string sUserName, string sClientId, string sHostName)
		{
			if (string.IsNullOrEmpty(sUserName) || string.IsNullOrEmpty(sClientId))
				return null;
			return Issue(TokenKind.Code, sUserName, sClientId, sHostName, CodeLifeTime);
		}

		public AuthorizationResponse GetAccessToken(string sRefreshToken, string sClientId, string sClientSecret, string sHostName, out AuthRequestErrors oAuthRequestError)
		{
			oAuthRequestError = ValidateClientApp(sClientId, sClientSecret ?? string.Empty);
			if (oAuthRequestError != AuthRequestErrors.None)
				return null;
			TokenData data = Read(TokenKind.Refresh, sRefreshToken, sHostName);
			if (data == null || !string.Equals(data.ClientId, sClientId, StringComparison.OrdinalIgnoreCase))
			{
				oAuthRequestError = AuthRequestErrors.access_denied;
				return null;
			}
			return Tokens(data.UserName, sClientId, sHostName, sRefreshToken);
		}

		public AuthorizationResponse GetAccessTokenByClientSecret(TokenRequest oTokenRequest, string sHostName, out AuthRequestErrors oAuthRequestError)
		{
			oAuthRequestError = ValidateClientApp(oTokenRequest.client_id, oTokenRequest.client_secret ?? string.Empty);
			if (oAuthRequestError != AuthRequestErrors.None)
				return null;
			return Tokens(oTokenRequest.client_id, oTokenRequest.client_id, sHostName, null);
		}

		public AuthorizationResponse GetAccessAndRefreshToken(TokenRequest oTokenRequest, string sHostName, out AuthRequestErrors oAuthRequestError)
		{
			oAuthRequestError = ValidateClientApp(oTokenRequest.client_id, oTokenRequest.client_secret);
			if (oAuthRequestError != AuthRequestErrors.None)
				return null;
			TokenData data = Read(TokenKind.Code, DecodeCode(oTokenRequest.code), sHostName);
			if (data == null || !string.Equals(data.ClientId, oTokenRequest.client_id, StringComparison.OrdinalIgnoreCase))
			{
				oAuthRequestError = AuthRequestErrors.access_denied;
				return null;
			}
			// A code is used once.
			HttpRuntime.Cache.Insert(RevokedKey(DecodeCode(oTokenRequest.code)), true, null, DateTime.UtcNow.Add(CodeLifeTime), System.Web.Caching.Cache.NoSlidingExpiration);
			return Tokens(data.UserName, oTokenRequest.client_id, sHostName, null);
		}

		/// <summary>A code comes base64-encoded over its Windows-1252 bytes (as the JoniAi exchange sends it) or as issued.</summary>
		private static string DecodeCode(string sCode)
		{
			if (string.IsNullOrEmpty(sCode))
				return sCode;
			try
			{
				string sDecoded = Encoding.GetEncoding(1252).GetString(Convert.FromBase64String(sCode));
				if (sDecoded.Length > 24 && sDecoded.All(c => c > ' ' && c < 127))
					return sDecoded;
			}
			catch (FormatException)
			{
			}
			return sCode;
		}

		private AuthorizationResponse Tokens(string sUserName, string sClientId, string sHostName, string sRefreshToken)
		{
			string sAccess = Issue(TokenKind.Access, sUserName, sClientId, sHostName, AccessTokenLifeTime);
			string sRefresh = sRefreshToken ?? Issue(TokenKind.Refresh, sUserName, sClientId, sHostName, RefreshTokenLifeTime);
			return new AuthorizationResponse(sAccess, sRefresh, (long)AccessTokenLifeTime.TotalSeconds);
		}

		public bool RevokeToken(TokenRevokeRequest oRevokeRequest, string sClientId, string sClientSecret, string sHostName)
		{
			if (ValidateClientApp(sClientId, sClientSecret ?? string.Empty) != AuthRequestErrors.None)
				return false;
			foreach (TokenKind kind in new[] { TokenKind.Access, TokenKind.Refresh })
			{
				if (!string.IsNullOrEmpty(oRevokeRequest.token_type_hint) && !string.Equals(oRevokeRequest.token_type_hint, kind == TokenKind.Access ? "access_token" : "refresh_token", StringComparison.OrdinalIgnoreCase))
					continue;
				TokenData data = Read(kind, oRevokeRequest.token, sHostName);
				if (data != null && string.Equals(data.ClientId, sClientId, StringComparison.OrdinalIgnoreCase))
				{
					HttpRuntime.Cache.Insert(RevokedKey(oRevokeRequest.token), true, null, data.ExpiryDate.ToUniversalTime(), System.Web.Caching.Cache.NoSlidingExpiration);
					return true;
				}
			}
			return false;
		}

		public bool ValidateRedirectURL(string sRedirectURL, string sClientId)
		{
			if (string.IsNullOrEmpty(sRedirectURL))
				return false;
			ConnectSystem oClient = Client(sClientId);
			if (oClient == null)
				return false;
			return (oClient.AllowedURLs ?? string.Empty).Split(',').Select(u => u.Trim()).Any(u => u.Length > 0 && sRedirectURL.StartsWith(u, StringComparison.OrdinalIgnoreCase));
		}
	}
}
