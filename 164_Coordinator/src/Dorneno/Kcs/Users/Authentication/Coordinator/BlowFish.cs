using System;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace Dorneno.Kcs.Users.Authentication.Coordinator
{
    /// <summary>
    /// Blowfish in CBC mode over text: the cipher text is the hex of a random 8-byte IV followed by
    /// the hex of the padded UTF-8 bytes. The client key wraps what the client remembers, the
    /// server key wraps that again.
    /// </summary>
    public class BlowFish
    {
        public static readonly string ClientEncryptionKey = "4b43532d636c69656e742d72656d656d626572";
        public static readonly string ServerEncryptionKey = "4b43532d7365727665722d72656d656d626572";

        private readonly byte[] _key;

        public BlowFish(string hexKey)
        {
            _key = FromHex(hexKey);
        }

        public string Encrypt_CBC(string plainText)
        {
            var iv = new byte[8];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(iv);
            }
            return ToHex(iv) + ToHex(Process(true, iv, Encoding.UTF8.GetBytes(plainText)));
        }

        public string Decrypt_CBC(string cipherText)
        {
            var bytes = FromHex(cipherText);
            var iv = new byte[8];
            Array.Copy(bytes, iv, 8);
            var data = new byte[bytes.Length - 8];
            Array.Copy(bytes, 8, data, 0, data.Length);
            return Encoding.UTF8.GetString(Process(false, iv, data));
        }

        private byte[] Process(bool encrypt, byte[] iv, byte[] input)
        {
            var cipher = new PaddedBufferedBlockCipher(new CbcBlockCipher(new BlowfishEngine()), new Pkcs7Padding());
            cipher.Init(encrypt, new ParametersWithIV(new KeyParameter(_key), iv));
            return cipher.DoFinal(input);
        }

        private static string ToHex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", string.Empty).ToLowerInvariant();
        }

        private static byte[] FromHex(string hex)
        {
            var bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
