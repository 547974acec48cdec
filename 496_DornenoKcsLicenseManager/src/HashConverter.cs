/*
 * Produces SHA-1 digests of a file, a string or a byte array, each returned as a 40-character
 * uppercase hex string with no separators.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
namespace Dorneno.Kcs.License.Manager
{
    public static class HashConverter
    {
        #region GetHashForFile(string pathName)
        public static string GetHashForFile(string pathName) 
        {
            SHA1CryptoServiceProvider sha256 = new SHA1CryptoServiceProvider();
            // The file is hashed as a read-only stream, so it is read in chunks rather than loaded
            // into memory at once.
            FileStream fileStrm = new FileStream(pathName, FileMode.Open, FileAccess.Read);
            byte[] fileHash = sha256.ComputeHash(fileStrm);
            fileStrm.Close();
            // BitConverter gives pairs such as "0A-1B"; removing the dashes leaves "0A1B".
            string valueSHA1String = BitConverter.ToString(fileHash).Replace("-", "");
            fileStrm.Dispose();
            sha256.Dispose();
            return valueSHA1String;
        }
        #endregion

        #region GetHashForText(string contents)
        public static string GetHashForText(string contents)
        {
            SHA1CryptoServiceProvider sha256 = new SHA1CryptoServiceProvider();
            // ASCII encoding turns each character outside 0 to 127 into '?', so strings that
            // differ only in such characters get the same hash.
            byte[] byteContents = Encoding.ASCII.GetBytes(contents);
            string valueSHA1String = BitConverter.ToString(sha256.ComputeHash(byteContents)).Replace("-", "");
            sha256.Dispose();
            return valueSHA1String;
        }
        #endregion

        #region GetHashForText(byte[] contents)
        public static string GetHashForText(byte[] contents)
        {
            SHA1CryptoServiceProvider sha256 = new SHA1CryptoServiceProvider();
            string valueSHA1String = BitConverter.ToString(sha256.ComputeHash(contents)).Replace("-", "");
            sha256.Dispose();
            return valueSHA1String;
        }
        #endregion
    }
}
