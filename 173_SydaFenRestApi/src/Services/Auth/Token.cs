/*
 * Base for tokens carrying a user name, host, client ID and secret, a version tag and an expiry.
 * GetCode serializes the token to JSON, encrypts it with the subclass's EncryptionKey and appends
 * the IV, and IsExpired checks the expiry against the current UTC time.
 */
using System;
using Dorneno.Shared;
using Newtonsoft.Json;

namespace SydaFen.RestApi.Services.Auth
{
    /// <summary>
    /// An abstract class to safely pass a username, client credentials and host.
    /// </summary>
    internal abstract class Token
    {
        public abstract string EncryptionKey
        {
            get;
        }

        public string UserName
        {
            get;
            set;
        }

        public string HostName
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Newtonsoft serializes public fields too, so this tag goes into the JSON alongside the
        /// properties.
        /// </summary>
        public string Version = "V1";

        public string ClientId
        {
            get;
            set;
        }

        public string ClientSecret
        {
            get;
            set;
        }

        public Token(string sUserName, string sClientId, string sClientSecret, string sHostName)
        {
            UserName = sUserName;
            ClientId = sClientId;
            HostName = sHostName;
            ClientSecret = sClientSecret;
        }

        public virtual string GetCode()
        {
            var sCode = JsonConvert.SerializeObject(this);

            string sIV = string.Empty;
            string sCodeEncrypted = Cryptography.Encrypt(sCode, EncryptionKey, out sIV);

            // The IV is appended with no separator, so a reader must split it off by position.
            sCodeEncrypted += sIV;

            return sCodeEncrypted;
        }

        public DateTime ExpiryDate
        {
            get;
            set;
        }

        public bool IsExpired
        {
            get
            {
                // An unset ExpiryDate is DateTime.MinValue, so such a token always reads as
                // expired.
                return DateTime.UtcNow > ExpiryDate;
            }
         }

    }
}
