/*
 * Carries a user name, host and client credentials, with an absolute expiry and the key that
 * GetCode uses to turn the token into an encrypted string of ciphertext followed by its IV.
 */
using Dorneno.Shared;
using Newtonsoft.Json;
using System;

namespace SydaFen.RestApi.Services.Auth
{
    /// <summary>
    /// A class to safely pass a username, host name, client ID and client secret.
    /// </summary>
    internal class AuthToken : Token
    {
        private string m_sEncryptionKey = String.Empty;

        public AuthToken(string sUserName, string sClientId, string sClientSecret, string sEncryptionKey, DateTime dTokenLifeTime, string sHostName)
            : base(sUserName, sClientId, sClientSecret, sHostName)
        {
            this.m_sEncryptionKey = sEncryptionKey;
            // dTokenLifeTime is stored as the absolute expiry instant, which IsExpired compares
            // with DateTime.UtcNow without any conversion.
            this.ExpiryDate = dTokenLifeTime;
        }

        /// <summary>
        /// JsonIgnore keeps the key out of the JSON that GetCode encrypts.
        /// </summary>
        [JsonIgnore]
        public override string EncryptionKey
        {
            get
            {
                return m_sEncryptionKey;
            }
        }

        public override string GetCode()
        {
            var sCode = JsonConvert.SerializeObject(this);

            string sIV = string.Empty;
            string sCodeEncrypted = Cryptography.Encrypt(sCode, EncryptionKey, out sIV);

            sCodeEncrypted += sIV;

            return sCodeEncrypted;
        }

    }
}
