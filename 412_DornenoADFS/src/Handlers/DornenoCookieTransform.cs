using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using Dorneno.ADFS;
using Microsoft.IdentityModel.Protocols.WSTrust;

namespace Dorneno.ADFS.Handlers
{
    public class DornenoCookieTransform : Microsoft.IdentityModel.Web.CookieTransform
    {
        static AesCryptoServiceProvider CryptoProvider = CreateCryptoProvider();

        private const string key = "<BASE64_AES_KEY>";
        private const string iv = "<BASE64_AES_IV>";

        static AesCryptoServiceProvider CreateCryptoProvider()
        {
            AesCryptoServiceProvider rijAlg = new AesCryptoServiceProvider();
            rijAlg.Key = System.Convert.FromBase64String(key);
            rijAlg.IV = System.Convert.FromBase64String(iv);

            return rijAlg;
        }

        public override byte[] Decode(byte[] encoded)
        {
            try
            {
                using (ICryptoTransform decryptor = CryptoProvider.CreateDecryptor())
                {
                    return Decrypt(encoded, decryptor);
                }
            }
            catch (Exception theException)
            {
                Trace.Write(theException);
            }
            return null;
        }

        public override byte[] Encode(byte[] value)
        {
            using (ICryptoTransform encryptor = CryptoProvider.CreateEncryptor())
            {
                return Encrypt(value, encryptor);
            }
        }

        static byte[] Encrypt(byte[] data, ICryptoTransform encryptor)
        {
            using (MemoryStream memStr = new MemoryStream())
            {
                using (CryptoStream csEncrypt = new CryptoStream(memStr, encryptor, CryptoStreamMode.Write))
                {
                    csEncrypt.Write(data, 0, data.Length);
                    csEncrypt.FlushFinalBlock();
                    return memStr.ToArray();
                }
            }
        }

        static byte[] Decrypt(byte[] encryptedData, ICryptoTransform decryptor)
        {
            byte[] decryptedData = new byte[encryptedData.Length];
            using (MemoryStream memStr = new MemoryStream(encryptedData))
            {
                using (CryptoStream csDecrypt = new CryptoStream(memStr, decryptor, CryptoStreamMode.Read))
                {
                    int decryptedByteCount = csDecrypt.Read(decryptedData, 0, decryptedData.Length);
                    return TrimBuffer(decryptedData, decryptedByteCount);
                }
            }
        }

        static byte[] TrimBuffer(byte[] buffer, int length)
        {
            byte[] trimmedBuffer = new byte[length];
            Buffer.BlockCopy(buffer, 0, trimmedBuffer, 0, length);
            return trimmedBuffer;
        }
    }
}
