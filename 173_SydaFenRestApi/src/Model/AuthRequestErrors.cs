/*
 * Authorization error kinds. AuthController writes the member name as the error text, so renaming
 * a member changes the response. NoError is an alias for None.
 */
namespace SydaFen.RestApi.Model
{
    public enum AuthRequestErrors
    {
        None = 0,
        invalid_request = 1,
        invalid_client = 2,
        unauthorized_client = 3,
        access_denied = 4,
        unsupported_response_type = 5,
        invalid_scope = 6,
        server_error = 7,
        temporarily_unavailable = 8,
        unsupported_token_type = 9,
        // the MideTec site's (011) name
        NoError = None
    }
}
