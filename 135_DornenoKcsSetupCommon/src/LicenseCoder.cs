/*
 * Wraps EncyptionAlgorithm to encrypt and decrypt text under a given secret, and carries the
 * cipher bytes as text, each byte written in decimal and followed by a semicolon. Decrypt undoes
 * that text encoding before decrypting, and both methods log errors and return false instead of
 * throwing.
 */
using System;

using log4net;

namespace Dorneno.Kcs.Setup.Common
{
    /// <summary>
    /// License coder class.
    /// </summary>
    internal class LicenseCoder
    {
        #region Private Data Members

        private static ILog logger = LogManager.GetLogger(typeof(LicenseCoder));

        #endregion

        #region Internal Operations

        /// <summary>
        /// Encryption operation.
        /// </summary>
        /// <param name="secretCode"></param>
        /// <param name="contents"></param>
        /// <param name="encodedCotents"></param>
        /// <returns></returns>
        internal static bool Encrypt(string secretCode, string contents, out string encodedCotents)
        {
            bool result = false;

            // Set first so callers get an empty string when encryption fails or throws before any
            // byte is written.
            encodedCotents = "";

            try
            {
                EncyptionAlgorithm crypter = new EncyptionAlgorithm();

                crypter.Initialize(secretCode);

                byte[] encrytedBytes = null;

                result = crypter.Encrypt(contents, out encrytedBytes);

                if (result)
                {
                    // Bytes {7, 200} become "7;200;", always ending with a separator that Decrypt
                    // strips again.
                    for (int index = 0; index < encrytedBytes.Length; ++index)
                    {
                        encodedCotents = encodedCotents + string.Format("{0:d}", encrytedBytes[index]) + ";";
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Decryption operation.
        /// </summary>
        /// <param name="secretCode"></param>
        /// <param name="contents"></param>
        /// <param name="decodedContents"></param>
        /// <returns></returns>
        internal static bool Decrypt(string secretCode, string contents, out string decodedContents)
        {
            bool result = false;

            decodedContents = "";

            try
            {
                EncyptionAlgorithm crypter = new EncyptionAlgorithm();

                crypter.Initialize(secretCode);

                // Removing the trailing separator keeps Split from producing a final empty entry
                // that byte.Parse would reject; "7;200;" becomes "7;200" and parses to {7, 200}.
                if (contents.EndsWith(";"))
                {
                    contents = contents.Substring(0, contents.Length - 1);
                }

                byte[] encrytedBytes = null;

                String[] imageBytes = contents.Split(";".ToCharArray());

                encrytedBytes = new byte[imageBytes.Length];

                for (int index = 0; index < imageBytes.Length; ++index)
                {
                    // An empty entry, a non-number or a value above 255 throws here and makes the
                    // method return false; null contents fail the same way at EndsWith.
                    encrytedBytes[index] = byte.Parse(imageBytes[index]);
                }

                result = crypter.Decrypt(encrytedBytes, 0, encrytedBytes.Length, out decodedContents);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return result;
        }

        #endregion
    }
}
