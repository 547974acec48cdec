/*
 * Records where the three sections of a license file sit. The file begins with a header of seven
 * integer segments: the header size, then the start and length of the key, data and hash sections.
 * One Initialize overload computes the positions from the key and data strings when writing, and
 * the other reads them back from file bytes. GetBytes writes them in the exact order that byte
 * reader expects. Start positions are 1-based, and LicenseFileManager subtracts one to get byte
 * offsets.
 */
using System;
using System.Text;
using log4net;

namespace Dorneno.Kcs.License.Manager
{
    /// <summary>
    /// Position of one section: StartIndex is 1-based and Length is the length of the section text.
    /// As a struct, it is handed out as a copy by the Key, Data and DataHashCode properties, so
    /// changing such a copy does not alter the header.
    /// </summary>
    public struct HeaderInfo
    {
        public int StartIndex;
        public int Length;

        public HeaderInfo(int startIndex, int length)
        {
            StartIndex = startIndex;
            Length = length;
        }
    }

    public class LicenseFileHeader
    {

        #region Private Members

        private const int SegmentLength = 4;
        /// <summary>
        /// One size segment plus six position segments gives (1 + 6) * 4 = 28. This value is
        /// written first and checked first when reading.
        /// </summary>
        private const int HeaderLength = (1 + 6) * SegmentLength;
        /// <summary>
        /// The hash section's declared length is this constant; it is not measured from the hash
        /// text.
        /// </summary>
        private const int HashLength = 40;

        private HeaderInfo _licenseKey;
        private HeaderInfo _licenseData;
        private HeaderInfo _licenseHashCode;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(LicenseFileHeader));

        #endregion

        #region Constructor

        public LicenseFileHeader()
        {
            // Every position stays zero until one of the Initialize overloads fills it.
            _licenseKey = new HeaderInfo(0, 0);
            _licenseData = new HeaderInfo(0, 0);
            _licenseHashCode = new HeaderInfo(0, 0);
        }

        #endregion

        #region Public Properties

        public HeaderInfo Key
        {
            get { return _licenseKey; }
        }

        public HeaderInfo Data
        {
            get { return _licenseData; }
        }

        public HeaderInfo DataHashCode
        {
            get { return _licenseHashCode; }
        }

        #endregion

        #region Public Methods to Build Header

        public bool Initialize(string key, string data)
        {
            bool isSucceeded = false;
            try
            {
                // A null or empty key or data returns false and leaves the previous positions in
                // place.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(data))
                {
                    // Adding one makes the start 1-based, so the key begins at position 29, right
                    // after the 28-long header. Example: a key of length 10 and data of length 100
                    // give key 29, data 39, and hash 139 with length 40.
                    _licenseKey.StartIndex = HeaderLength + 1;
                    _licenseKey.Length = key.Length;

                    _licenseData.StartIndex = _licenseKey.StartIndex + _licenseKey.Length;
                    _licenseData.Length = data.Length;

                    _licenseHashCode.StartIndex = _licenseData.StartIndex + _licenseData.Length;
                    _licenseHashCode.Length = HashLength;

                    isSucceeded = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return isSucceeded;
        }

        public bool Initialize(byte[] content)
        {
            int index = 0;
            bool isSucceeded = false;
            try
            {
                if (content != null)
                {
                    // check header size
                    int size = ByteHandler.ToInt32(content, index, SegmentLength);
                    index += SegmentLength;
                    // A first segment other than 28 means the content is not in this layout. False
                    // is returned and no positions are read.
                    if (size == HeaderLength)
                    {

                        // The six values are read in the same order GetBytes writes them: key
                        // start, key length, data start, data length, hash start, hash length.
                        _licenseKey.StartIndex = ByteHandler.ToInt32(content, index, SegmentLength);
                        index += SegmentLength;
                        _licenseKey.Length = ByteHandler.ToInt32(content, index, SegmentLength);
                        index += SegmentLength;

                        // license data
                        _licenseData.StartIndex = ByteHandler.ToInt32(content, index, SegmentLength);
                        index += SegmentLength;
                        _licenseData.Length = ByteHandler.ToInt32(content, index, SegmentLength);
                        index += SegmentLength;

                        // license hash-code
                        _licenseHashCode.StartIndex = ByteHandler.ToInt32(content, index, SegmentLength);
                        index += SegmentLength;
                        _licenseHashCode.Length = ByteHandler.ToInt32(content, index, SegmentLength);

                        isSucceeded = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return isSucceeded;
        }

        /// <summary>
        /// Writes the header size followed by the six positions in the order Initialize(byte[])
        /// reads them; the two methods must change together or existing files stop parsing. Only
        /// the header is produced here, not the sections.
        /// </summary>
        public byte[] GetBytes()
        {
            byte[] buffer = ByteHandler.GetBytes(HeaderLength);
            byte[] headerBytes = ByteHandler.Add(null, buffer);

            buffer = ByteHandler.GetBytes(_licenseKey.StartIndex);
            headerBytes = ByteHandler.Add(headerBytes, buffer);
            buffer = ByteHandler.GetBytes(_licenseKey.Length);
            headerBytes = ByteHandler.Add(headerBytes, buffer);

            buffer = ByteHandler.GetBytes(_licenseData.StartIndex);
            headerBytes = ByteHandler.Add(headerBytes, buffer);
            buffer = ByteHandler.GetBytes(_licenseData.Length);
            headerBytes = ByteHandler.Add(headerBytes, buffer);

            buffer = ByteHandler.GetBytes(_licenseHashCode.StartIndex);
            headerBytes = ByteHandler.Add(headerBytes, buffer);
            buffer = ByteHandler.GetBytes(_licenseHashCode.Length);
            headerBytes = ByteHandler.Add(headerBytes, buffer);
            return headerBytes;
        }

        #endregion

    }
}
