/*
 * Holds a token string with a UTC expiry time and reports whether that time has passed.
 */
namespace Dorneno.IxviDex
{
    public class ImapOAuthAccessToken
    {
        public string Token;

        public System.DateTime ValidUntilUtc;

        public bool IsExpired
        {
            get
            {
                // Expired only once now is strictly later; an unset ValidUntilUtc (MinValue)
                // always reads as expired.
                return System.DateTime.UtcNow > ValidUntilUtc;
            }
        }

        public ImapOAuthAccessToken() { }
    }
}
