/*
 * Encrypts and decrypts UTF-8 strings with 256-bit Rijndael in CBC mode with PKCS7 padding, keyed
 * from a secret string. Initialize must run first, since it creates the hash and cipher objects
 * the other methods use. Encrypt prefixes each ciphertext with a fresh random IV, and Decrypt
 * expects that same IV-then-ciphertext layout.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Dorneno.Kcs.License.Manager
{
    internal class EncryptionAlgorithm
    {
        private HashAlgorithm _hashAlgo;
        private SymmetricAlgorithm _symmetricAlgo;

        internal EncryptionAlgorithm()
        {
            _hashAlgo = null;
            _symmetricAlgo = null;
        }

        #region Initialize(string secret)
        internal void Initialize(string secret)
        {
            _hashAlgo = GetHashAlgo();
            _symmetricAlgo = GetSymmetricAlgo();
            byte[] secretBytes = Encoding.UTF8.GetBytes(secret);
            _hashAlgo.TransformFinalBlock(secretBytes, 0, secretBytes.Length);
            byte[] hash = _hashAlgo.Hash;

            // KeySize is 256 bits, so the key is the first 32 of the 64 bytes of the SHA-512
            // digest of the secret.
            byte[] key = new byte[_symmetricAlgo.KeySize / 8];
            Array.Copy(hash, 0, key, 0, key.Length);
            _symmetricAlgo.Key = key;
        }
        #endregion

        #region Encrypt(string s, out byte[] encodedmsg)
        internal bool Encrypt(string s, out byte[] encodedmsg)
        {
            byte[] encryptedString;
            byte[] byteMessage = Encoding.UTF8.GetBytes(s);
            // A new IV on every call means encrypting the same string twice gives different bytes.
            _symmetricAlgo.GenerateIV();
            byte[] initVector = _symmetricAlgo.IV;
            using (var encryptor = _symmetricAlgo.CreateEncryptor())
            {
                encryptedString = encryptor.TransformFinalBlock(byteMessage, 0, byteMessage.Length);
            }

            // The layout is IV then ciphertext; with Rijndael's default 128-bit block, a 20-byte
            // message pads to 32 bytes and the output is 16 + 32 = 48 bytes.
            encodedmsg = new byte[initVector.Length + encryptedString.Length];
            Array.Copy(initVector, 0, encodedmsg, 0, initVector.Length);
            Array.Copy(encryptedString, 0, encodedmsg, initVector.Length, encryptedString.Length);
            return true;
        }
        #endregion

        #region Decrypt(byte[] bytes, int offset, int length, out string strResult)
        internal bool Decrypt(byte[] bytes, int offset, int length, out string strResult)
        {
            // length counts the IV too, so the ciphertext read is length minus the block size in
            // bytes, starting right after the IV; the IV set here stays on the shared cipher until
            // the next Encrypt regenerates it.
            byte[] initVector = new byte[_symmetricAlgo.BlockSize / 8];
            Array.Copy(bytes, offset, initVector, 0, initVector.Length);
            _symmetricAlgo.IV = initVector;
            using (var decryptor = _symmetricAlgo.CreateDecryptor())
            {
                strResult = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, offset + initVector.Length, length - initVector.Length));
            }
            return true;
        }
        #endregion

        #region GetSymmetricAlgo()
        private static SymmetricAlgorithm GetSymmetricAlgo()
        {
            SymmetricAlgorithm symmetricAlgo = Rijndael.Create();
            symmetricAlgo.Mode = CipherMode.CBC;
            symmetricAlgo.Padding = PaddingMode.PKCS7;
            symmetricAlgo.KeySize = 256;
            return symmetricAlgo;
        }
        #endregion

        #region GetHashAlgo()
        private static HashAlgorithm GetHashAlgo()
        {
            return SHA512.Create();
        }
        #endregion
    }
}
