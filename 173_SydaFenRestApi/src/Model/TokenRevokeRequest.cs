// The body of auth/revoke (RFC 7009), declared nowhere in the first commit: the token, its kind if known, and the client.
namespace SydaFen.RestApi.Model
{
	public class TokenRevokeRequest
	{
		public string token { get; set; }

		public string token_type_hint { get; set; }

		public string client_id { get; set; }

		public string client_secret { get; set; }
	}
}
