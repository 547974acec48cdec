using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using log4net;

namespace Dorneno.Integrations.Common.Security
{
    /// <summary>
    /// Rijndael (AES-256, CBC) encryption of setting values with a key phrase such as the
    /// instance id: the key and IV are derived from the phrase (PBKDF2), the cipher text is base64.
    /// </summary>
    public static class Encryption
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Encryption));
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("Dorneno.Integrations.Security");

        public static string RijndaelDecrypt(string cipherText, string keyPhrase)
        {
            using (var rijndael = Create(keyPhrase))
            using (var input = new MemoryStream(Convert.FromBase64String(cipherText)))
            using (var stream = new CryptoStream(input, rijndael.CreateDecryptor(), CryptoStreamMode.Read))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Decrypts the value; a value that is not cipher text made with this key (such as a
        /// plain setting) is returned as it is.
        /// </summary>
        public static string TryRijndaelDecrypt(string value, string keyPhrase)
        {
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(keyPhrase))
            {
                return value;
            }

            try
            {
                return RijndaelDecrypt(value, keyPhrase);
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
            {
                Logger.Debug("Value is not encrypted; it is used as it is.");
                return value;
            }
        }

        private static RijndaelManaged Create(string keyPhrase)
        {
            using (var derive = new Rfc2898DeriveBytes(keyPhrase ?? string.Empty, Salt, 1000))
            {
                return new RijndaelManaged
                {
                    KeySize = 256,
                    BlockSize = 128,
                    Mode = CipherMode.CBC,
                    Padding = PaddingMode.PKCS7,
                    Key = derive.GetBytes(32),
                    IV = derive.GetBytes(16)
                };
            }
        }
    }
}
