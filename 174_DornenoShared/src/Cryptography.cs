using System;

namespace Dorneno.Shared
{
    /// <summary>
    /// Contient des méthodes utilitaires relatives à la cryptographie.
    /// </summary>
    public static class Cryptography
    {
        /// <summary>
        /// Shared mutable parameters for the obsolete static setters below; changing them affects
        /// every later static call.
        /// </summary>
        [Obsolete("Provided for backwards compatibility only.")]
        private static readonly HashParams HashParams = new HashParams();

        /// <summary>
        /// Each change through an obsolete setter replaces this provider, so a value read earlier
        /// keeps the previous parameters.
        /// </summary>
        public static ICryptographyProvider Provider { get; private set; } = new CryptographyProvider();

        [Obsolete("Use a HashParams object to create a CryptographyProvider instance.")]
        public static Int32 HashSize
        {
            get
            {
                return HashParams.HashSize;
            }
            set
            {
                // Setting an unchanged value keeps the current provider instead of building a new
                // one.
                if (value == HashParams.HashSize)
                    return;

                HashParams.HashSize = value;
                Provider = new CryptographyProvider(HashParams);
            }
        }

        [Obsolete("Use a HashParams object to create a CryptographyProvider instance.")]
        public static Int32 SaltSize
        {
            get
            {
                return HashParams.SaltSize;
            }
            set
            {
                if (value == HashParams.SaltSize)
                    return;

                HashParams.SaltSize = value;
                Provider = new CryptographyProvider(HashParams);
            }
        }

        [Obsolete("Use a HashParams object to create a CryptographyProvider instance.")]
        public static Int32 Iterations
        {
            get
            {
                return HashParams.Iterations;
            }
            set
            {
                if (value == HashParams.Iterations)
                    return;

                HashParams.Iterations = value;
                Provider = new CryptographyProvider(HashParams);
            }
        }

        /// <summary>
        /// Génère une chaîne de caractères aléatoire à l"aide d"un générateur cryptographique et l"encode en base-64.
        /// </summary>
        /// <param name="size">La taille en octets à générer (la taille de la chaîne encodée sera plus grande).</param>
        public static String GenerateString(Int32 size)
        {
            return Provider.GenerateString(size);
        }

        /// <summary>
        /// Chiffre une chaîne de caractères à l"aide de l"algorithme AES et d"une clé encodée
        ///   en base-64, et retourne le résultat encodé en base-64.
        /// </summary>
        /// <param name="value">La valeur à chiffrer.</param>
        /// <param name="key">La clé encodée au format base-64.</param>
        /// <param name="initVector">Le vecteur d"initialisation utilisé pour le chiffrement encodé au format base-64.</param>
        public static String Encrypt(String value, String key, out String initVector)
        {
            return Provider.Encrypt(value, key, out initVector);
        }

        public static Byte[] Encrypt(Byte[] data, Byte[] key, out Byte[] initVector)
        {
            return Provider.Encrypt(data, key, out initVector);
        }

        /// <summary>
        /// Déchiffre une chaîne de caractères encodée en base-64 à l"aide de l"algorithme AES et d"une clé encodée
        ///   dans la même base également.
        /// </summary>
        /// <param name="value">La valeur à déchiffrer.</param>
        /// <param name="key">La clé encodée au format base-64.</param>
        /// <param name="initVector">Le vecteur d"initialisation utilisé pour le chiffrement encodé au format base-64.</param>
        public static String Decrypt(String value, String key, String initVector)
        {
            return Provider.Decrypt(value, key, initVector);
        }

        public static Byte[] Decrypt(Byte[] data, Byte[] key, Byte[] initVector)
        {
            return Provider.Decrypt(data, key, initVector);
        }

        /// <summary>
        /// Déchiffre une chaîne de caractères encodée en base-64 à l"aide de l"algorithme AES et d"une clé encodée
        ///   dans la même base également.
        /// </summary>
        /// <param name="value">La valeur à déchiffrer.</param>
        /// <param name="key">La clé encodée au format base-64.</param>
        /// <param name="initVector">Le vecteur d"initialisation utilisé pour le chiffrement encodé au format base-64.</param>
        /// <param name="result">Une valeur contenant la chaîne déchiffrée lorsque la valeur passée en entrée est une chaîne chiffrée et valide; sinon <c>null</c>.</param>
        public static Boolean TryDecrypt(String value, String key, String initVector, out String result)
        {
            return Provider.TryDecrypt(value, key, initVector, out result);
        }

        /// <summary>
        /// Chiffre un mot de passe à l"aide de l"algorithme de PBKDF2 (Password-Based Key Derivation Function) selon les paramètres de hachage courants.
        /// </summary>
        /// <param name="password">Le mot de passe à chiffrer.</param>
        /// <param name="salt">Une valeur aléatoire déjà générée, encodée en base-64.</param>
        public static String Hash(String password, String salt)
        {
            return Provider.Hash(password, salt);
        }

        /// <summary>
        /// Chiffre un mot de passe à l"aide de l"algorithme de PBKDF2 (Password-Based Key Derivation Function) selon les paramètres de hachage courants.
        /// </summary>
        /// <param name="password">Le mot de passe à chiffrer.</param>
        /// <param name="salt">La valeur du sel utilisé lors du chiffrement encodée en base-64.</param>
        public static String Hash(String password, out String salt)
        {
            return Provider.Hash(password, out salt);
        }

        /// <summary>
        /// Both strings are decoded from base-64 before comparing, so input that is not base-64
        /// throws FormatException.
        /// </summary>
        public static Boolean SlowEquals(String a, String b)
        {
            if (a == null) throw new ArgumentNullException("a");
            if (b == null) throw new ArgumentNullException("b");

            var byteEqualityComparer = new SlowByteArrayEqualityComparer();
            var equalityComparer = new Base64StringEqualityComparer(byteEqualityComparer);

            return equalityComparer.Equals(a, b);
        }

        /// <summary>
        /// No null check here: a null array throws NullReferenceException in the comparer.
        /// </summary>
        public static Boolean SlowEquals(Byte[] a, Byte[] b)
        {
            var comparer = new SlowByteArrayEqualityComparer();
            return comparer.Equals(a, b);
        }
    }

    public class HashParams
    {
        /// <summary>
        /// A 20-byte hash matches the SHA-1 output size used by Rfc2898DeriveBytes, so the
        /// derivation needs a single block.
        /// </summary>
        private const int DefaultHashSize = 20;
        private const int DefaultSaltSize = 32;
        private const int DefaultIterations = 10000;

        /// <summary>
        /// This shared default instance is mutable; changing its properties affects every provider
        /// created from it.
        /// </summary>
        public static readonly HashParams Default = new HashParams();

        public HashParams()
        {
            HashSize = DefaultHashSize;
            SaltSize = DefaultSaltSize;
            Iterations = DefaultIterations;
        }

        public int HashSize { get; set; }

        public int SaltSize { get; set; }

        public int Iterations { get; set; }
    }
}
