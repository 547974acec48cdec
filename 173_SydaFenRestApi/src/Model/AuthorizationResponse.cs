/*
 * Token response body: access and refresh tokens are set only through the constructor and exposed
 * read-only, with a fixed "Bearer" token type and a caller-supplied expiry.
 */
using Newtonsoft.Json;
using System.Web;

namespace SydaFen.RestApi.Model
{
    public class AuthorizationResponse
    {
        private string _access_token;
        private string _refresh_token;

        public string access_token { get { return _access_token; } }

        public string refresh_token { get { return _refresh_token; } }

        public readonly string token_type = "Bearer";

        public long expires_in = 0;

        public AuthorizationResponse(string sAccessToken, string sRefreshToken, long lExpirersIn)
        {
            _access_token = sAccessToken;
            _refresh_token = sRefreshToken;
            expires_in = lExpirersIn;
        }
    }
}
