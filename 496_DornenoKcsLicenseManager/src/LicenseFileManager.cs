/*
 * Loads and builds a license file made of the header, the secret key encrypted with a fixed
 * default key, the license XML encrypted with that secret key, and a hash of the plain XML.
 * LoadLicense parses the header, cuts out the three sections, decrypts the key and then the XML,
 * and turns the XML into a LicenseFileDto. BuildLicenseFile goes the other way, starting from the
 * DTO. The secret key, XML and hash held in fields link the two directions, so building and the
 * integrity check reuse the secret key found by the last load.
 */
using System;
using System.Text;
using Dorneno.Kcs.License.Dtos;
using log4net;

namespace Dorneno.Kcs.License.Manager
{
    internal class LicenseFileManager
    {
        #region Private Members
        private LicenseFileDto _licenseFileDto;
        private const string DefualtKey = "PLACEHOLDERKEY0000000000";
        private LicenseFileHeader _licenseFileHeader;
        private string _secretKey;
        private string _licenseXml;
        private string _hashCode;
        private ILog _logger;
        #endregion

        #region Constructors
        internal LicenseFileManager()
        {
            _logger = LogManager.GetLogger(typeof(LicenseFileManager));
            _licenseFileHeader = new LicenseFileHeader();
            _secretKey = "";
            _licenseFileDto = new LicenseFileDto();
            _hashCode = "";
            _licenseXml = "";
        }
        #endregion

        #region Public Properties
        public LicenseFileDto LicenseFile
        {
            get { return _licenseFileDto; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Converts the text to bytes through ByteHandler and returns false, without parsing, when
        /// that gives null.
        /// </summary>
        internal bool LoadLicense(string licenseInfo)
        {
            bool isSucceeded = false;
            byte[] input = ByteHandler.GetBytes(licenseInfo);
            if (input != null)
            {
                isSucceeded = LoadLicense(input);
            }
            return isSucceeded;
        }
        internal bool LoadLicense(byte[] content)
        {
            bool isSucceeded = false;
            try
            {
                if (content != null)
                {
                    isSucceeded = _licenseFileHeader.Initialize(content);
                    if (isSucceeded)
                    {
                        // StartIndex is 1-based in the header, so one is subtracted to get the
                        // offset into content.
                        string key = ByteHandler.ToString(content, _licenseFileHeader.Key.StartIndex - 1, _licenseFileHeader.Key.Length);
                        string data = ByteHandler.ToString(content, _licenseFileHeader.Data.StartIndex - 1, _licenseFileHeader.Data.Length);
                        _hashCode = ByteHandler.ToString(content, _licenseFileHeader.DataHashCode.StartIndex - 1, _licenseFileHeader.DataHashCode.Length);
                        // get secret key
                        isSucceeded = LicenseCoder.Decrypt(DefualtKey, key, out _secretKey);
                        if (isSucceeded)
                        {
                            // get license-xml
                            isSucceeded = LicenseCoder.Decrypt(_secretKey, data, out _licenseXml);
                            // A successful decrypt that yields empty XML still returns true but
                            // keeps the previous LicenseFileDto.
                            if (isSucceeded && !string.IsNullOrEmpty(_licenseXml))
                            {
                                _licenseFileDto = LicenseFileXmlConverter.ToLicenseFileDto(_licenseXml);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return isSucceeded;
        }
        /// <summary>
        /// Regenerates the XML from the current DTO, so changes made through LicenseFile or the Set
        /// methods reach the file. Returns null when the section cannot be built, and in that case
        /// no hash is added.
        /// </summary>
        internal byte[] BuildLicenseFile()
        {
            _licenseXml = LicenseFileXmlConverter.ToXml(_licenseFileDto);
            // create license-section
            byte[] fileBuffer = BuildLicenseSection();
            if (fileBuffer != null)
            {
                // calculate license-xml hashcode
                _hashCode = HashConverter.GetHashForText(_licenseXml);
                byte[] bhash = ByteHandler.GetBytes(_hashCode);
                fileBuffer = ByteHandler.Add(fileBuffer, bhash);
            }

            return fileBuffer;
        }
        /// <summary>
        /// Returns true only when the hash of the current XML ordinally equals the hash read at
        /// load or computed by the last build. The section is rebuilt first, which also replaces
        /// the stored header. Any failure or exception gives false.
        /// </summary>
        internal bool CheckLicenseIntegrity()
        {
            bool isSucceeded = false;
            try
            {
                // create license file
                if (BuildLicenseSection() != null)
                {
                    // verify the has-code
                    isSucceeded = (string.Compare(HashConverter.GetHashForText(_licenseXml), _hashCode, StringComparison.Ordinal) == 0);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return isSucceeded;
        }

        /// <summary>
        /// Changes only the DTO and uses local time; BuildLicenseFile must run afterwards for the
        /// change to reach the file bytes.
        /// </summary>
        internal void SetActivationInfo()
        {
            _licenseFileDto.LicenseInfo.ActivationInfo.ActivationDate = DateTime.Now;
            _licenseFileDto.LicenseInfo.ActivationInfo.IsActivated = true;
        }
        /// <summary>
        /// Like SetActivationInfo, this records local time in the DTO only.
        /// </summary>
        internal void SetRegistrationInfo()
        {
            _licenseFileDto.LicenseInfo.LicenseRegistrationDate = DateTime.Now;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Encrypts the XML with the secret key and the secret key with the default key, then lays
        /// out the header, the encrypted key and the encrypted XML in that order. The &amp;&amp;
        /// chain stops at the first failing step, and null is returned.
        /// </summary>
        private byte[] BuildLicenseSection()
        {
            byte[] fileBuffer = null;
            try
            {
                // build license header
                LicenseFileHeader header = new LicenseFileHeader();

                // create secret-key
                string encKey, defKey;
                if (LicenseCoder.Encrypt(_secretKey, _licenseXml, out encKey) &&
                    LicenseCoder.Encrypt(DefualtKey, _secretKey, out defKey) &&
                    header.Initialize(defKey, encKey))
                {
                    // The new header replaces the stored one only after all three steps succeed,
                    // so a failed build keeps the previous positions.
                    _licenseFileHeader = header;
                    // add license-header
                    byte[] buffer = _licenseFileHeader.GetBytes();
                    fileBuffer = ByteHandler.Add(null, buffer);
                    // add license-data
                    buffer = ByteHandler.GetBytes(defKey);
                    fileBuffer = ByteHandler.Add(fileBuffer, buffer);
                    buffer = ByteHandler.GetBytes(encKey);
                    fileBuffer = ByteHandler.Add(fileBuffer, buffer);
                }
            }
            catch (Exception ex)
            {
                fileBuffer = null;
                _logger.Error(ex);
            }
            return fileBuffer;
        }
        #endregion
    }
}
