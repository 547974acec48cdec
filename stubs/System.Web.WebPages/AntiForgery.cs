// Stand-in for ASP.NET Web Pages' anti-forgery helper (System.Web.WebPages), which is not served here: it issues a cookie token and a form token bound to the signed-in user (by the claim AntiForgeryConfig names, else the name) and checks that they belong together.
using System.Security.Cryptography;
using System.Text;
using System.Web.Mvc;

namespace System.Web.Helpers
{
	public static class AntiForgery
	{
		private static readonly byte[] key = NewRandom(32);

		/// <summary>Gives a new cookie token (null when oldCookieToken is still a good one) and a form token for the current user.</summary>
		public static void GetTokens(string oldCookieToken, out string newCookieToken, out string formToken)
		{
			string cookieToken = oldCookieToken;
			newCookieToken = null;
			if (!IsCookieToken(cookieToken))
			{
				byte[] random = NewRandom(16);
				cookieToken = Convert.ToBase64String(random) + "." + Sign(Convert.ToBase64String(random));
				newCookieToken = cookieToken;
			}
			string user = CurrentUserName();
			string payload = Convert.ToBase64String(Encoding.UTF8.GetBytes(user));
			formToken = payload + "." + Sign(cookieToken + "|" + user);
		}

		/// <summary>Throws an HttpAntiForgeryException unless the form token was issued with the cookie token to the current user.</summary>
		public static void Validate(string cookieToken, string formToken)
		{
			if (!IsCookieToken(cookieToken))
				throw new HttpAntiForgeryException("The provided anti-forgery cookie token is not valid.");
			string[] parts = (formToken ?? string.Empty).Split('.');
			if (parts.Length != 2)
				throw new HttpAntiForgeryException("The provided anti-forgery form token is not valid.");
			string tokenUser;
			try { tokenUser = Encoding.UTF8.GetString(Convert.FromBase64String(parts[0])); }
			catch (FormatException) { throw new HttpAntiForgeryException("The provided anti-forgery form token is not valid."); }
			string user = CurrentUserName();
			if (!string.Equals(tokenUser, user, StringComparison.OrdinalIgnoreCase))
				throw new HttpAntiForgeryException(string.Format("The provided anti-forgery token was meant for user \"{0}\", but the current user is \"{1}\".", tokenUser, user));
			if (parts[1] != Sign(cookieToken + "|" + tokenUser))
				throw new HttpAntiForgeryException("The anti-forgery cookie token and form field token do not match.");
		}

		private static bool IsCookieToken(string token)
		{
			if (string.IsNullOrEmpty(token)) return false;
			string[] parts = token.Split('.');
			return parts.Length == 2 && parts[1] == Sign(parts[0]);
		}

		private static string CurrentUserName()
		{
			HttpContext context = HttpContext.Current;
			if (context == null || context.User == null || context.User.Identity == null || !context.User.Identity.IsAuthenticated)
				return string.Empty;
			System.Security.Claims.ClaimsIdentity identity = context.User.Identity as System.Security.Claims.ClaimsIdentity;
			if (identity != null && !string.IsNullOrEmpty(AntiForgeryConfig.UniqueClaimTypeIdentifier))
			{
				System.Security.Claims.Claim claim = identity.FindFirst(AntiForgeryConfig.UniqueClaimTypeIdentifier);
				if (claim != null)
					return claim.Value;
			}
			return context.User.Identity.Name ?? string.Empty;
		}

		private static string Sign(string value)
		{
			using (HMACSHA256 hmac = new HMACSHA256(key))
				return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(value)));
		}

		private static byte[] NewRandom(int length)
		{
			byte[] bytes = new byte[length];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
				rng.GetBytes(bytes);
			return bytes;
		}
	}
}

namespace System.Web.Helpers
{
	public static class AntiForgeryConfig
	{
		/// <summary>The claim type that identifies the signed-in user in the tokens (else the identity's name).</summary>
		public static string UniqueClaimTypeIdentifier { get; set; }
	}
}

namespace System.Web.Mvc
{
	/// <summary>An anti-forgery check failed (the real class lives in System.Web.WebPages, in the System.Web.Mvc namespace).</summary>
	public class HttpAntiForgeryException : HttpException
	{
		public HttpAntiForgeryException() { }
		public HttpAntiForgeryException(string message) : base(message) { }
	}
}
