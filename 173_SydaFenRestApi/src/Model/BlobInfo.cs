using System;
using System.IO;
using System.Web;

namespace SydaFen.RestApi.Model
{
    /// <summary>
    /// Specifies the 'blob' information to be sent to the client.
    /// </summary>
    public class BlobInfo
    {
        /// <summary>
        /// Item key that is associated with the file.
        /// The item key can be set to the parent (source) when a secondary or tertiary is requested.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// The 'filename' (with extension) to send the to a client.
        /// When sending values to a TIFF viewer this should be set to the source (original) file's name.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// The 'MIME content type' of the file.
        /// </summary>
        public string FileMimeType { get; set; }

        /// <summary>
        /// The 'FileStream' to be sent to the client.
        /// </summary>
        public Stream FileStream { get; set; }

        /// <summary>
        /// The file size in bytes.
        /// </summary>
        public long FileSize { get; set; }

        /// <summary>
        /// The date and time the view file was modified in UTC.
        /// </summary>
        public DateTime LastModified { get; set; }

        /// <summary>
        /// True if the file is to be cached permanently, otherwise false.
        /// </summary>
        public bool CacheSupported { get; set; }

    }
}
