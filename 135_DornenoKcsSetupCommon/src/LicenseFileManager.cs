/*
 * Reads and writes the license file, which is laid out as a header, an encrypted secret key, the
 * license XML encrypted with that key, and a hash of the plain XML. LoadLicense uses the header's
 * positions to cut out these sections, decrypts the key with DEFUALT_KEY, decrypts the XML with
 * that key and parses it into licenseFileDto. BuildLicenseFile goes the other way from the current
 * dto and reuses the secretKey kept from loading, so a rebuilt file carries the loaded key only
 * after a successful load. The key, XML, hash and header fields carry this state between calls.
 */
using System;
using System.Linq;
using System.Text;

using log4net;

using Dorneno.Kcs.License.Dtos;
using Dorneno.Kcs.License.Manager;

namespace Dorneno.Kcs.Setup.Common
{
    /// <summary>
    /// License file manager.
    /// </summary>
    internal class LicenseFileManager
    {
        #region Private Data Members

        private static ILog logger = LogManager.GetLogger(typeof(LicenseFileManager));

        /// <summary>
        /// Starts as the empty dto from the constructor and is replaced only when a load decrypts
        /// non-empty XML.
        /// </summary>
        private LicenseFileDto licenseFileDto = null;

        /// <summary>
        /// Required to to decrypte/encrypte the license file.
        /// </summary>
        private const string DEFUALT_KEY = "<LICENSE_FILE_KEY_PLACEHOLDER>";

        /// <summary>
        /// Replaced by every successful BuildLicenseSection, including the one that
        /// CheckLicenseIntegrity runs.
        /// </summary>
        private LicenseFileHeader licenseFileHeader = null;

        /// <summary>
        /// Secret key required to decrypte/encrypte the license informations.
        /// </summary>
        private string secretKey;

        /// <summary>
        /// String built from licensee information.
        /// </summary>
        private string licenseXml;

        /// <summary>
        /// Hash code value for the license file must be calculated.
        /// </summary>
        private string hashCode;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        internal LicenseFileManager()
        {
            this.licenseFileHeader = new LicenseFileHeader();
            this.secretKey = "";
            this.licenseFileDto = new LicenseFileDto();
            this.hashCode = "";
            this.licenseXml = "";
        }

        #endregion

        #region Public Operations
        
        /// <summary>
        /// License file information.
        /// </summary>
        public LicenseFileDto LicenseFile
        {
            get
            {
                return this.licenseFileDto;
            }
        }

        /// <summary>
        /// Loading the license file from its string representation.
        /// </summary>
        /// <param name="licenseInfo"></param>
        /// <returns></returns>
        internal bool LoadLicense(string licenseInfo)
        {
            // Returns false without touching any field when ByteHandler gives no bytes for the
            // text.
            bool result = false;

            byte[] contents = ByteHandler.GetBytes(licenseInfo);

            if(contents != null)
            {
                result = this.LoadLicense(contents);
            }

            return result;
        }

        /// <summary>
        /// Loading the license file from data bytes.
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        internal bool LoadLicense(byte[] content)
        {
            bool result = false;

            try
            {
                if (content != null)
                {
                    // If the header does not initialise from the content, the load stops with
                    // false and the other fields keep their values.
                    result = this.licenseFileHeader.Initialize(content);

                    if (result)
                    {
                        string encodedKey = "";
                        string encodedCode = "";

                        // Each section is cut out at the start and length recorded in the header,
                        // with the start reduced by one before use as an offset into content.
                        encodedKey = ByteHandler.ToString(content, this.licenseFileHeader.Key.StartIndex - 1, this.licenseFileHeader.Key.Length);
                        encodedCode = ByteHandler.ToString(content, this.licenseFileHeader.Data.StartIndex - 1, this.licenseFileHeader.Data.Length);

                        /// Hash value for the license informations.

                        this.hashCode = ByteHandler.ToString(content, this.licenseFileHeader.DataHashCode.StartIndex - 1, this.licenseFileHeader.DataHashCode.Length);

                        /// Secret key is decrypted.

                        result = LicenseCoder.Decrypt(DEFUALT_KEY, encodedKey, out this.secretKey);

                        if (result)
                        {
                            /// License file contents are decrypted with secret key.

                            result = LicenseCoder.Decrypt(this.secretKey, encodedCode, out this.licenseXml);

                            // A successful decryption that yields empty XML keeps the previous dto
                            // while still returning true.
                            if (result && !string.IsNullOrEmpty(this.licenseXml))
                            {
                                this.licenseFileDto = LicenseFileXmlConverter.ToLicenseFileDto(this.licenseXml);
                            }
                        }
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
        /// Builds the license file contents.
        /// </summary>
        /// <returns></returns>
        internal byte[] BuildLicenseFile()
        {
            byte[] result;
            byte[] licenseSection = null;
            
            // Re-serialising the dto first makes edits from SetActivationInfo or
            // SetRegistrationInfo part of both the encrypted data and the hash.
            this.licenseXml = LicenseFileXmlConverter.ToXml(this.licenseFileDto);

            licenseSection = this.BuildLicenseSection();

            if (licenseSection != null)
            {
                // The hash covers the plain XML, not the encrypted bytes, and is appended after
                // the header and the two encrypted sections. When the section cannot be built,
                // null is returned and hashCode keeps its old value.
                this.hashCode = HashConverter.GetHashForText(this.licenseXml);

                result = ByteHandler.GetBytes(this.hashCode);

                licenseSection = ByteHandler.Add(licenseSection, result);
            }

            return licenseSection;
        }

        /// <summary>
        /// Checking license integrity.
        /// </summary>
        /// <returns></returns>
        internal bool CheckLicenseIntegrity()
        {
            // Re-encrypting confirms that the loaded key and XML still encrypt, but the deciding
            // test is an ordinal match between the hash of the decrypted XML and the hash read
            // from the file. It needs a prior LoadLicense and replaces licenseFileHeader as a side
            // effect.
            bool result = false;

            try
            {
                if (this.BuildLicenseSection() != null)
                {
                    result = string.Compare(HashConverter.GetHashForText(this.licenseXml), this.hashCode, StringComparison.Ordinal) == 0;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Sets activation information when activation completed.
        /// </summary>
        internal void SetActivationInfo()
        {
            // Assumes a loaded dto whose LicenseInfo and ActivationInfo exist; the change reaches
            // stored bytes only through a later BuildLicenseFile.
            this.licenseFileDto.LicenseInfo.ActivationInfo.ActivationDate = DateTime.Now;
            this.licenseFileDto.LicenseInfo.ActivationInfo.IsActivated = true;
        }

        /// <summary>
        /// Set registration license information after registarion.
        /// </summary>
        internal void SetRegistrationInfo()
        {
            // Uses local time, the same clock that IsNotActivatedLicenseExpired subtracts from.
            this.licenseFileDto.LicenseInfo.LicenseRegistrationDate = DateTime.Now;
        }

        #endregion

        #region Private Operations

        /// <summary>
        /// License section with header data.
        /// </summary>
        /// <returns></returns>
        private byte[] BuildLicenseSection()
        {
            // secretCodeNew receives the XML encrypted with secretKey, and licenseXmlNew receives
            // secretKey encrypted with DEFUALT_KEY. The header is initialised from the encrypted
            // key and the encrypted data, and the output is the header bytes, then the encrypted
            // key, then the encrypted data, which are the sections LoadLicense locates through the
            // header. A failed step or an exception returns null.
            LicenseFileHeader fileHeader = new LicenseFileHeader();
            string secretCodeNew;
            string licenseXmlNew;
            byte[] dataBytes;
            byte[] result = null;

            try
            {
                if (LicenseCoder.Encrypt(this.secretKey, this.licenseXml, out secretCodeNew) && LicenseCoder.Encrypt(DEFUALT_KEY, this.secretKey, out licenseXmlNew) && fileHeader.Initialize(licenseXmlNew, secretCodeNew))
                {
                    this.licenseFileHeader = fileHeader;

                    dataBytes = this.licenseFileHeader.GetBytes();
                    result = ByteHandler.Add(result, dataBytes);

                    dataBytes = ByteHandler.GetBytes(licenseXmlNew);
                    result = ByteHandler.Add(result, dataBytes);

                    dataBytes = ByteHandler.GetBytes(secretCodeNew);
                    result = ByteHandler.Add(result, dataBytes);
                }
            }
            catch (Exception ex)
            {
                result = null;

                logger.Error(ex);
            }

            return result;
        }
 
        #endregion
    }
}
