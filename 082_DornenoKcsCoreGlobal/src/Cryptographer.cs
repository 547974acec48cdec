namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Encrypts and decrypts setting values (database server, names, users and passwords in the
    /// ALDEVIK_* environment variables, mailbox names in mail ids) with the Rijndael helper. The
    /// same text always gives the same cipher text, so encrypted values can also be compared.
    /// </summary>
    public static class Cryptographer
    {
        private const string PassPhrase = "Dorneno.Kcs.Core.Global";
        private const string SaltValue = "Dorneno.Kcs.Core";
        private const string HashAlgorithm = "SHA1";
        private const int PasswordIterations = 2;
        private const string InitVector = "KcsCoreGlobal.16";
        private const int KeySize = 256;

        public static string Encrypt(string plainText)
        {
            return Rijndael.Encrypt(plainText, PassPhrase, SaltValue, HashAlgorithm, PasswordIterations, InitVector, KeySize);
        }

        public static string Decrypt(string cipherText)
        {
            return Rijndael.Decrypt(cipherText, PassPhrase, SaltValue, HashAlgorithm, PasswordIterations, InitVector, KeySize);
        }
    }
}
