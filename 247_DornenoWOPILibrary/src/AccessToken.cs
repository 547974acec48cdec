// The access token of a WOPI link (WOPILink.GetWopiSrcAndAccessToken) that the WOPI endpoints (WOPIRequest) check,
// declared nowhere in the first commit: the user, the item and an expiry signed with the site's key.
using System;
using System.Security.Cryptography;
using System.Text;
using System.Web.Configuration;

namespace Dorneno.WOPI.Library
{
    public static class AccessToken
    {
        /// <summary>How long a token is valid, as the editor's lock (WOPILock).</summary>
        private static readonly TimeSpan TOKENLIFETIME = TimeSpan.FromHours(10);

        private static byte[] m_abKey;

        /// <summary>
        /// The key WOPIACCESSTOKENKEY, which the servers of one site share: the site's setting (its appSettings, where the
        /// engine's settings are), else the environment variable; a key drawn once per process when neither is set.
        /// </summary>
        private static byte[] Key
        {
            get
            {
                if (m_abKey == null)
                {
                    string sKey = WebConfigurationManager.AppSettings["WOPIACCESSTOKENKEY"] ?? Environment.GetEnvironmentVariable("WOPIACCESSTOKENKEY");
                    byte[] ab;
                    if (string.IsNullOrEmpty(sKey))
                    {
                        ab = new byte[32];
                        using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                            rng.GetBytes(ab);
                    }
                    else
                    {
                        ab = Encoding.UTF8.GetBytes(sKey);
                    }
                    m_abKey = ab;
                }
                return m_abKey;
            }
        }

        /// <summary>A token for the user on the item (its key, with "!version" when a version is meant).</summary>
        public static string Generate(string sUserName, string sItemId)
        {
            string sPayload = sUserName + "|" + DateTime.UtcNow.Add(TOKENLIFETIME).Ticks;
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(sPayload)) + "." + Sign(sPayload, sItemId);
        }

        /// <summary>True when the token was made for the item and has not expired; the user it was made for.</summary>
        public static bool Validate(string sToken, string sItemId, out string sUserName)
        {
            sUserName = null;
            try
            {
                int iDot = sToken == null ? -1 : sToken.LastIndexOf('.');
                if (iDot > 0)
                {
                    string sPayload = Encoding.UTF8.GetString(Convert.FromBase64String(sToken.Substring(0, iDot)));
                    int iBar = sPayload.LastIndexOf('|');
                    if (iBar > 0 && sToken.Substring(iDot + 1) == Sign(sPayload, sItemId) &&
                        new DateTime(long.Parse(sPayload.Substring(iBar + 1)), DateTimeKind.Utc) > DateTime.UtcNow)
                    {
                        sUserName = sPayload.Substring(0, iBar);
                        return true;
                    }
                }
            }
            catch (FormatException)
            {
            }
            return false;
        }

        private static string Sign(string sPayload, string sItemId)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Key))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(sPayload + "|" + sItemId.ToUpperInvariant())));
        }
    }
}
