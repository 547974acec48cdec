/*
 * Declares a contract for random string generation, for symmetric encryption and decryption of
 * strings or byte arrays with an initialization vector, and for salted password hashing.
 */
using System;
using System.Security.Cryptography;

namespace Dorneno.Shared
{
    public interface ICryptographyProvider
    {
        String GenerateString(int size);
        /// <summary>
        /// The initVector returned here is the value that the matching Decrypt overload takes as
        /// its third argument.
        /// </summary>
        String Encrypt(String value, String key, out String initVector);
        byte[] Encrypt(byte[] data, byte[] key, out byte[] initVector);
        String Decrypt(String value, String key, String initVector);
        byte[] Decrypt(byte[] data, byte[] key, byte[] initVector);
        bool TryDecrypt(String value, String key, String initVector, out String result);
        String Hash(String password, String salt);
        String Hash(String password, out String salt);
    }
}
