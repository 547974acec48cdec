/*
 * Converts license text to and from a textual byte encoding using EncryptionAlgorithm initialised
 * with a secret code. Each encrypted byte is written as a decimal number followed by a semicolon.
 * Both methods return false instead of throwing.
 */
using System;

namespace Dorneno.Kcs.License.Manager
{
    internal class LicenseCoder
    {
        #region Static Methods

        internal static bool Encrypt(string secretCode, string contents, out string encodedCotents)
        {
            var result = false;
            encodedCotents = "";

            try
            {
                // encrypt the contents
                var encrypter = new EncryptionAlgorithm();
                encrypter.Initialize(secretCode);

                byte[] encodeContents;
                result = encrypter.Encrypt(contents, out encodeContents);
                if (result)
                {
                    for (var i = 0; i < encodeContents.Length; i++)
                    {
                        // For example, the bytes 7 and 200 become "7;200;", always with a trailing
                        // semicolon.
                        encodedCotents = encodedCotents + String.Format("{0:d}", encodeContents[i]) + ";";
                    }
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Reverses Encrypt. An empty segment or a value above 255 makes Byte.Parse throw, which is
        /// swallowed, and the method then returns false.
        /// </summary>
        internal static bool Decrypt(string secretCode, string contents, out string decodedContents)
        {
            var result = false;
            decodedContents = "";

            try
            {
                // decrypt the contents
                var decrypter = new EncryptionAlgorithm();
                decrypter.Initialize(secretCode);

                if (contents.EndsWith(";"))
                {
                    // Drops exactly one trailing semicolon so that Split does not produce an empty
                    // last segment.
                    contents = contents.Substring(0, (contents.Length - 1));
                }

                string[] splittedContents = contents.Split(";".ToCharArray());
                var decodeContents = new byte[splittedContents.Length];
                for (var i = 0; i < splittedContents.Length; i++)
                {
                    decodeContents[i] = Byte.Parse(splittedContents[i]);
                }

                result = decrypter.Decrypt(decodeContents, 0, decodeContents.Length, out decodedContents);
            }
            catch (Exception)
            {
            }

            return result;
        }

        #endregion
    }
}
