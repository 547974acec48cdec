// The example requests of the auth endpoints' Swagger documentation (AuthController's SwaggerRequestExample), declared
// nowhere in the first commit.
using Swashbuckle.Examples;
using SydaFen.RestApi.Model;

namespace SydaFen.RestApi.Controllers
{
	public static class SwaggerExampleProvider
	{
		public class TokenRequestModelExample : IExamplesProvider
		{
			public object GetExamples()
			{
				return new TokenRequest { grant_type = "authorization_code", code = "<authorization code>", redirect_uri = "https://client.example/callback", client_id = "<client id>", client_secret = "<client secret>" };
			}
		}

		public class RevokeModelExample : IExamplesProvider
		{
			public object GetExamples()
			{
				return new TokenRevokeRequest { token = "<access or refresh token>", token_type_hint = "access_token", client_id = "<client id>", client_secret = "<client secret>" };
			}
		}
	}
}
