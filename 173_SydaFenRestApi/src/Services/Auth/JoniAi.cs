// The chatbot's sign-in token (the REST API's auth/joniaiexchangetoken), declared nowhere in the first commit and written
// from its caller: a JWT (HS256) naming the user (sub, name, email), the tenant (JONIAITENANTID) and an expiry of one hour,
// signed with the key the chatbot shares with the site (JONIAISECRET). Without that key no token is made.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Newtonsoft.Json;

namespace SydaFen.RestApi.Services.Auth
{
	public static class JoniAi
	{
		public static string GenerateToken(App app)
		{
			string sSecret = app.Config.JoniAiSecret;
			if (string.IsNullOrEmpty(sSecret))
				throw new InvalidOperationException("JONIAISECRET is not set");
			long lNow = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
			var payload = new Dictionary<string, object>
			{
				{ "sub", app.User.UserItemKey },
				{ "name", app.User.FullName },
				{ "email", app.User.EmailAddress },
				{ "tenant_id", app.Config.JoniAiTenantId },
				{ "iat", lNow },
				{ "exp", lNow + 3600 }
			};
			string sUnsigned = Base64Url(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}")) + "." + Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(payload)));
			using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(sSecret)))
				return sUnsigned + "." + Base64Url(hmac.ComputeHash(Encoding.UTF8.GetBytes(sUnsigned)));
		}

		private static string Base64Url(byte[] bytes)
		{
			return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
		}
	}
}
