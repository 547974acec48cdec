/*
 * Encrypts strings to byte arrays and back with a key taken from a secret string. Initialize
 * hashes the secret with SHA-512 and keeps the leading bytes as the 256-bit key of a CBC/PKCS7
 * Rijndael instance, which Encrypt and Decrypt then share. Initialize must run first, since both
 * fields start null. Encrypt's output is the random IV followed by the ciphertext, which is the
 * layout Decrypt reads back.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Dorneno.Kcs.Setup.Common
{
    class EncyptionAlgorithm
    {
        private HashAlgorithm hashAlgo;
        private SymmetricAlgorithm symmetricAlgo;

        internal EncyptionAlgorithm()
        {
            hashAlgo = null;
            symmetricAlgo = null;
        }
        internal void Initialize(string secret)
        {
            hashAlgo = GetHashAlgo();
            symmetricAlgo = GetSymmetricAlgo();
            byte[] secretBytes = System.Text.Encoding.UTF8.GetBytes(secret);
            hashAlgo.TransformFinalBlock(secretBytes, 0, secretBytes.Length);
            byte[] hashed = hashAlgo.Hash;
            byte[] keyBytes = new byte[symmetricAlgo.KeySize / 8];
            // SHA-512 yields 64 bytes and only KeySize / 8 = 32 are copied, so the key is the
            // first half of the hash.
            Array.Copy(hashed, 0, keyBytes, 0, (symmetricAlgo.KeySize / 8));
            symmetricAlgo.Key = keyBytes;
        }

        internal bool Encrypt(string s, out byte[] encodedmsg)
        {
            encodedmsg = new byte[0];
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(s);
            // Each call draws a new IV, so the same text encrypts differently every time. For
            // example, 5 plaintext bytes pad to 16, giving a 32-byte result with the IV.
            symmetricAlgo.GenerateIV();
            byte[] ivBytes = symmetricAlgo.IV;
            byte[] cipherTextBytes;
            using (ICryptoTransform encryptor = symmetricAlgo.CreateEncryptor())
            {
                cipherTextBytes = encryptor.TransformFinalBlock(plainTextBytes, 0, plainTextBytes.Length);
            }
            encodedmsg = new byte[ivBytes.Length + cipherTextBytes.Length];
            Array.Copy(ivBytes, 0, encodedmsg, 0, ivBytes.Length);
            Array.Copy(cipherTextBytes, 0, encodedmsg, ivBytes.Length, cipherTextBytes.Length);

            return true;
        }

        internal bool Decrypt(byte[] bytes, int offset, int length, out string strResult)
        {
            strResult = "";
            // The length argument counts the IV too. The first BlockSize / 8 (16) bytes from
            // offset are the IV, and the rest is decrypted.
            byte[] ivBytes = new byte[symmetricAlgo.BlockSize / 8];
            Array.Copy(bytes, offset, ivBytes, 0, ivBytes.Length);
            symmetricAlgo.IV = ivBytes;
            using (ICryptoTransform decryptor = symmetricAlgo.CreateDecryptor())
            {
                strResult = System.Text.Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, offset + ivBytes.Length, length - ivBytes.Length));
            }
            return true;
        }

        private SymmetricAlgorithm GetSymmetricAlgo()
        {
            // The name is fully qualified because this namespace declares its own Rijndael class.
            SymmetricAlgorithm s = System.Security.Cryptography.Rijndael.Create();
            s.Mode = CipherMode.CBC;
            s.Padding = PaddingMode.PKCS7;
            s.KeySize = 256;
            return s;
        }

        private HashAlgorithm GetHashAlgo()
        {
            return SHA512.Create();
        }
    }
}
