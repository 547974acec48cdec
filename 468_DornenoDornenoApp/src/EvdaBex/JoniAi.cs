// The chatbot (Joni AI) link that 011's background service (the chat button) and 173's token exchange use and no file
// declared, written from those callers and the settings 468 declares for it: a token for the signed-in user, the JWT
// (HS256), which 173's token exchange (SydaFen.RestApi.Services.Auth.JoniAi) hands out too, signed with JONIAISECRET, with the
// user, the tenant (JONIAITENANTID) and one hour of validity; the button's data (names guessed) is the chatbot's site
// (JONIAIWEBSITE), the tenant and that token.
using System;
using System.Text;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static class JoniAi
	{
		/// <summary>What the chat button opens: the chatbot's site, the tenant and the user's token.</summary>
		public class ButtonClickData
		{
			public string url { get; set; }
			public string tenant_id { get; set; }
			public string token { get; set; }
		}

		public static ButtonClickData GenerateButtonClickData(App app)
		{
			return new ButtonClickData { url = app.Config.JoniAiWebsite, tenant_id = app.Config.JoniAiTenantId, token = GenerateToken(app) };
		}

		/// <summary>The signed-in user's token; empty when no secret is set.</summary>
		public static string GenerateToken(App app)
		{
			string sSecret = app.Config.JoniAiSecret;
			if (String.IsNullOrEmpty(sSecret))
				return String.Empty;
			long lNow = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
			string sHeader = Base64Url(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"));
			Func<string, string> js = v => "\"" + System.Web.HttpUtility.JavaScriptStringEncode(v ?? String.Empty) + "\"";
			string sPayload = Base64Url(Encoding.UTF8.GetBytes("{\"sub\":" + js(app.User.UserItemKey) + ",\"name\":" + js(app.User.FullName) + ",\"email\":" + js(app.User.EmailAddress)
				+ ",\"tenant_id\":" + js(app.Config.JoniAiTenantId) + ",\"iat\":" + lNow + ",\"exp\":" + (lNow + 3600) + "}"));
			using (var hmac = new System.Security.Cryptography.HMACSHA256(Encoding.UTF8.GetBytes(sSecret)))
				return sHeader + "." + sPayload + "." + Base64Url(hmac.ComputeHash(Encoding.UTF8.GetBytes(sHeader + "." + sPayload)));
		}

		private static string Base64Url(byte[] ab)
		{
			return Convert.ToBase64String(ab).TrimEnd('=').Replace('+', '-').Replace('/', '_');
		}
	}
}
