using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Dorneno.Shared.Logging;

namespace Dorneno.Shared
{
    /// <summary>
    /// Contient des méthodes utilitaires relatives à la cryptographie.
    /// </summary>
    public class CryptographyProvider : ICryptographyProvider
    {
        private readonly HashParams hashParams;
        private static readonly ITracer Trace = Tracer.Create("Dorneno.Shared");

        /// <summary>
        /// Initializes a new instance of the <see cref="CryptographyProvider"/> class using default hashing parameters.
        /// </summary>
        public CryptographyProvider() : this(HashParams.Default) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CryptographyProvider"/> class.
        /// </summary>
        /// <param name="hashParams">A <see cref="HashParams"/> instance containing password hammering parameters.</param>
        public CryptographyProvider(HashParams hashParams)
        {
            this.hashParams = hashParams;
        }

        /// <summary>
        /// Génère une chaîne de caractères aléatoire à l"aide d"un générateur cryptographique et l"encode en base-64.
        /// </summary>
        /// <param name="size">La taille en octets à générer (la taille de la chaîne encodée sera plus grande).</param>
        public String GenerateString(int size)
        {
            // The base-64 text is about 4/3 the byte count; 32 bytes give 44 characters.
            var bytes = new Byte[size];
            using (var provider = new RNGCryptoServiceProvider())
            {
                provider.GetBytes(bytes);
            }

            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Chiffre une chaîne de caractères à l"aide de l"algorithme AES et d"une clé encodée
        ///   en base-64, et retourne le résultat encodé en base-64.
        /// </summary>
        /// <param name="value">La valeur à chiffrer.</param>
        /// <param name="key">La clé encodée au format base-64.</param>
        /// <param name="initVector">Le vecteur d"initialisation utilisé pour le chiffrement encodé au format base-64.</param>
        public String Encrypt(String value, String key, out String initVector)
        {
            // The string overload takes and returns base-64, with text converted as UTF-8.
            var bytes = Encoding.UTF8.GetBytes(value);
            var keyBytes = Convert.FromBase64String(key);
            Byte[] initVectorBytes;

            bytes = this.Encrypt(bytes, keyBytes, out initVectorBytes);
            initVector = Convert.ToBase64String(initVectorBytes);

            return Convert.ToBase64String(bytes, Base64FormattingOptions.None);
        }

        public Byte[] Encrypt(Byte[] data, Byte[] key, out Byte[] initVector)
        {
            using (var provider = new AesCryptoServiceProvider())
            {
                // The key length must be one AES accepts, 16, 24 or 32 bytes, otherwise setting it
                // throws.
                provider.Key = key;
                // A fresh random IV is read from the provider for every call; the caller must keep
                // it to decrypt.
                initVector = provider.IV;

                using (var transform = provider.CreateEncryptor())
                {
                    return Encrypt(data, transform);
                }
            }
        }

        /// <summary>
        /// Déchiffre une chaîne de caractères encodée en base-64 à l"aide de l"algorithme AES et d"une clé encodée
        ///   dans la même base également.
        /// </summary>
        /// <param name="value">La valeur à déchiffrer.</param>
        /// <param name="key">La clé encodée au format base-64.</param>
        /// <param name="initVector">Le vecteur d"initialisation utilisé pour le chiffrement encodé au format base-64.</param>
        public String Decrypt(String value, String key, String initVector)
        {
            var bytes = Convert.FromBase64String(value);
            var keyBytes = Convert.FromBase64String(key);
            var initVectorBytes = Convert.FromBase64String(initVector);

            var data = this.Decrypt(bytes, keyBytes, initVectorBytes);

            return Encoding.UTF8.GetString(data);
        }

        public Byte[] Decrypt(Byte[] data, Byte[] key, Byte[] initVector)
        {
            using (var provider = new AesCryptoServiceProvider())
            {
                provider.Key = key;
                // The IV must be the one returned by Encrypt for this ciphertext.
                provider.IV = initVector;

                using (var transform = provider.CreateDecryptor())
                {
                    return Decrypt(data, transform);
                }
            }
        }

        /// <summary>
        /// Déchiffre une chaîne de caractères encodée en base-64 à l"aide de l"algorithme AES et d"une clé encodée
        ///   dans la même base également.
        /// </summary>
        /// <param name="value">La valeur à déchiffrer.</param>
        /// <param name="key">La clé encodée au format base-64.</param>
        /// <param name="initVector">Le vecteur d"initialisation utilisé pour le chiffrement encodé au format base-64.</param>
        /// <param name="result">Une valeur contenant la chaîne déchiffrée lorsque la valeur passée en entrée est une chaîne chiffrée et valide; sinon <c>null</c>.</param>
        public bool TryDecrypt(String value, String key, String initVector, out String result)
        {
            try
            {
                // Input that is not base-64 returns false without an exception; malformed key or
                // IV text still throws FormatException since only CryptographicException is
                // caught.
                if (IsBase64Encoded(value))
                {
                    result = this.Decrypt(value, key, initVector);
                    return true;
                }

            }
            catch (CryptographicException ex)
            {
                Trace.Debug("A cryptographic exception occurred while trying to perform decryption: {0}", ex);

            }

            result = null;
            return false;
        }

        /// <summary>
        /// Chiffre un mot de passe à l"aide de l"algorithme de PBKDF2 (Password-Based Key Derivation Function) selon les paramètres de hachage de l"instance.
        /// </summary>
        /// <param name="password">Le mot de passe à chiffrer.</param>
        /// <param name="salt">Une valeur aléatoire déjà générée, encodée en base-64.</param>
        public String Hash(String password, String salt)
        {
            var saltBytes = Convert.FromBase64String(salt);

            // The same password, salt, iteration count and hash size always give the same hash,
            // which is what allows a stored hash to be checked.
            var hash = new Rfc2898DeriveBytes(password, saltBytes, this.hashParams.Iterations);
            var hashBytes = hash.GetBytes(this.hashParams.HashSize);

            return Convert.ToBase64String(hashBytes);
        }

        /// <summary>
        /// Chiffre un mot de passe à l"aide de l"algorithme de PBKDF2 (Password-Based Key Derivation Function) selon les paramètres de hachage de l"instance.
        /// </summary>
        /// <param name="password">Le mot de passe à chiffrer.</param>
        /// <param name="salt">La valeur du sel utilisé lors du chiffrement encodée en base-64.</param>
        public String Hash(String password, out String salt)
        {
            // Here Rfc2898DeriveBytes generates a random salt of SaltSize bytes, which is returned
            // so it can be stored with the hash.
            var hash = new Rfc2898DeriveBytes(password, this.hashParams.SaltSize, this.hashParams.Iterations);
            var hashBytes = hash.GetBytes(this.hashParams.HashSize);
            var saltBytes = hash.Salt;

            salt = Convert.ToBase64String(saltBytes);
            return Convert.ToBase64String(hashBytes);
        }

        private static Byte[] Encrypt(Byte[] data, ICryptoTransform encryptor)
        {
            using (var encryptedStream = new MemoryStream())
            {
                using (var cryptoStream = new CryptoStream(encryptedStream, encryptor, CryptoStreamMode.Write))
                {
                    cryptoStream.Write(data, 0, data.Length);
                    // FlushFinalBlock adds the padding; without it the last block is missing from
                    // the output.
                    cryptoStream.FlushFinalBlock();

                    return encryptedStream.ToArray();
                }
            }
        }

        /// <summary>
        /// Déchiffre un tableau d'octets à l'aide du cryptoservice spécifié.
        /// </summary>
        /// <param name="encryptedData">La séquence à déchiffrer.</param>
        /// <param name="decryptor">Le cryptoservice à utiliser.</param>
        /// <returns>
        /// La séquence décryptée.
        /// </returns>
        private static Byte[] Decrypt(Byte[] encryptedData, ICryptoTransform decryptor)
        {
            // Decrypted data is never longer than the ciphertext, so this buffer is large enough.
            var buffer = new Byte[encryptedData.Length];

            using (var encryptedStream = new MemoryStream(encryptedData))
            {
                using (var cryptoStream = new CryptoStream(encryptedStream, decryptor, CryptoStreamMode.Read))
                {
                    // A single Read call is relied on to return the whole plaintext; the result is
                    // trimmed to the count actually read, removing the padding space.
                    var read = cryptoStream.Read(buffer, 0, buffer.Length);
                    return TrimBuffer(buffer, read);
                }
            }
        }

        /// <summary>
        /// Supprime la partie non-utilisée d'un tableau de valeurs.
        /// </summary>
        /// <param name="buffer">Le tableau de valeurs dont la partie inutilisée doit être supprimée.</param>
        /// <param name="length">Le nombre de valeurs valides du tableau.</param>
        /// <returns>Le tableau de valeurs trimé à la taille valide.</returns>
        private static Byte[] TrimBuffer(Byte[] buffer, int length)
        {
            var result = new Byte[length];
            Buffer.BlockCopy(buffer, 0, result, 0, length);

            return result;
        }

        /// <summary>
        /// Récupère une valeur indiquant si la valeur passée en paramètre est encodée en base-64.
        /// </summary>
        /// <param name="value">La valeur à évaluer.</param>
        private static bool IsBase64Encoded(String value)
        {
            try
            {
                Convert.FromBase64String(value);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
