// The chatbot's sign-in token (the REST API's auth/joniaiexchangetoken), declared nowhere in the first commit and written
// from its caller: the engine's chatbot token (Dorneno.EvdaBex.JoniAi: a JWT, HS256, naming the user, the tenant
// JONIAITENANTID and an expiry of one hour, signed with JONIAISECRET). Without that key no token is made.
using System;
using Dorneno.DornenoApp;

namespace SydaFen.RestApi.Services.Auth
{
	public static class JoniAi
	{
		public static string GenerateToken(App app)
		{
			if (string.IsNullOrEmpty(app.Config.JoniAiSecret))
				throw new InvalidOperationException("JONIAISECRET is not set");
			return Dorneno.EvdaBex.JoniAi.GenerateToken(app);
		}
	}
}
