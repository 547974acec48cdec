using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Anonymizer.Shared
{
    /// <summary>
    /// The token a tenant's client sends with each request: the time it was made and the HMAC-SHA256 of that time
    /// keyed with the tenant hash, so the service (which holds the hash) can check it without a sign-in.
    /// </summary>
    public static class Token
    {
        public static string Generate(string tenantHash, DateTime time = default(DateTime))
        {
            if (time == default(DateTime))
                time = DateTime.UtcNow;
            string stamp = time.ToUniversalTime().ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(tenantHash ?? string.Empty)))
            {
                string signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(stamp)));
                return Convert.ToBase64String(Encoding.UTF8.GetBytes(stamp + ":" + signature));
            }
        }
    }
}
