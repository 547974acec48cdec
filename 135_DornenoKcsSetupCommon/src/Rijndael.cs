using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Dorneno.Kcs.Setup.Common
{
    /// <summary>
    /// Encryption/Decryption
    /// </summary>
    class Rijndael
    {
        //Class cannot be initialized outisde
        private Rijndael()
        {
        }

        #region Public Methods
        /// <summary>
        /// Performs the encryption
        /// </summary>
        /// <param name="plainText">Text to be encrypted</param>
        /// <param name="passPhrase">Pass Phrase</param>
        /// <param name="saltValue">Salt to be used</param>
        /// <param name="hashAlgorithm">Hash algo</param>
        /// <param name="passwordIterations">Password iteration</param>
        /// <param name="initVector">Initialization Vector</param>
        /// <param name="keySize">Key Size</param>
        /// <returns>Encrypted String</returns>
        public static string Encrypt(string plainText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            // The IV string is read as ASCII and must give exactly one block, 16 bytes for the
            // default Rijndael block size, or CreateEncryptor throws.
            byte[] initVectorBytes = System.Text.Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            // Key derivation must use the same passphrase, salt, hash name and iteration count as
            // Decrypt, or decryption fails or yields garbage.
            PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
            // keySize is in bits; 256 gives a 32-byte key. It must be a size Rijndael accepts:
            // 128, 192 or 256.
            byte[] keyBytes = password.GetBytes(keySize / 8);
            string cipherText = "";
            using (RijndaelManaged symmetricKey = new RijndaelManaged())
            {
                symmetricKey.Mode = CipherMode.CBC;
                using (ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes))
                {
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(memStream, encryptor, CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                            // FlushFinalBlock writes the padded last block; the buffer is read
                            // only after it, or the output would be cut short.
                            cryptoStream.FlushFinalBlock();
                            byte[] cipherTextBytes = memStream.ToArray();
                            cipherText = Convert.ToBase64String(cipherTextBytes);
                        }
                    }
                }
            }
            return cipherText;

        }

        /// <summary>
        /// Perform the decryption
        /// </summary>
        /// <param name="cipherText">Text to be decrypted</param>
        /// <param name="passPhrase">Pass Phrase</param>
        /// <param name="saltValue">Salt to be used</param>
        /// <param name="hashAlgorithm">Hash algo</param>
        /// <param name="passwordIterations">Password iteration</param>
        /// <param name="initVector">Initialization Vector</param>
        /// <param name="keySize">Key Size</param>
        /// <returns>Decrypted String</returns>
        public static string Decrypt(string cipherText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            // Every parameter must match the values used in Encrypt; the IV here is fixed, not
            // stored with the data.
            byte[] initVectorBytes = System.Text.Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);
            // Throws FormatException if the input is not valid Base64.
            byte[] cipherTextBytes = System.Convert.FromBase64String(cipherText);
            PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
            byte[] keyBytes = password.GetBytes(keySize / 8);

            int temp = 0;
            // The ciphertext length is enough room, since padded plaintext is never longer than
            // the ciphertext.
            byte[] plainTextBytes = new byte[cipherTextBytes.Length];
            using (RijndaelManaged symmetricKey = new RijndaelManaged())
            {
                symmetricKey.Mode = CipherMode.CBC;

                using (ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes))
                {
                    using (MemoryStream memStream = new MemoryStream(cipherTextBytes))
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(memStream, decryptor, CryptoStreamMode.Read))
                        {
                            // Read until the stream is exhausted; temp holds the total bytes
                            // returned, and only those are decoded below, which drops the unused tail of the buffer.
                            int read;
                            while ((read = cryptoStream.Read(plainTextBytes, temp, plainTextBytes.Length - temp)) > 0)
                            {
                                temp += read;
                            }
                        }
                    }
                }
            }
            return Encoding.UTF8.GetString(plainTextBytes, 0, temp);
        }
        #endregion

    }

}
