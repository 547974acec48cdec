using System;
using System.Collections.Generic;

/// <summary>
/// Dorneno.Zgw.Common
/// </summary>
namespace Dorneno.Zgw.Common
{
    /// <summary>
    /// Mime type info class
    /// </summary>
    public sealed class MimeTypeInfo : IMimeTypeInfo
    {
        #region Private fields
        private string mimeType;
        private string fileName;
        private string extension;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="MimeTypeInfo"/> class.
        /// </summary>
        /// <param name="mimeType">Mime type</param>
        /// <param name="extension">Extension</param>
        public MimeTypeInfo(string mimeType, string extension)
        {
            this.mimeType = mimeType;
            // Each instance gets a fresh random file name, so the shared static instances below
            // each keep one fixed name for the process lifetime.
            this.fileName = Guid.NewGuid().ToString() + extension;
            this.extension = extension;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets Mime Type
        /// </summary>
        public string MimeType
        {
            get
            {
                return this.mimeType;
            }

            set
            {
                this.mimeType = value;
            }
        }

        /// <summary>
        /// Gets or sets Random File Name
        /// </summary>
        public string FileName
        {
            get
            {
                return this.fileName;
            }

            set
            {
                this.fileName = value;
            }
        }

        /// <summary>
        /// Gets or sets File extension
        /// </summary>
        public string Extension
        {
            get
            {
                return this.extension;
            }

            set
            {
                this.extension = value;
            }
        }

        /// <summary>
        /// Gets Unknown or default mine type object
        /// </summary>
        public static readonly IMimeTypeInfo Unknown = new MimeTypeInfo("application/octet-stream", string.Empty);
        /// <summary>
        /// Gets Photo type
        /// </summary>
        public static readonly IMimeTypeInfo Photo = new MimeTypeInfo("image/png", ".png");
        /// <summary>
        /// Gets Video type
        /// </summary>
        public static readonly IMimeTypeInfo Video = new MimeTypeInfo("video/mp4", ".mp4");
        /// <summary>
        /// Gets PdfDocument type
        /// </summary>
        public static readonly IMimeTypeInfo PdfDocument = new MimeTypeInfo("application/pdf", ".pdf");
        /// <summary>
        /// Gets RtfDocument type
        /// </summary>
        public static readonly IMimeTypeInfo RtfDocument = new MimeTypeInfo("application/msword", ".rtf");
        /// <summary>
        /// Gets Document type
        /// </summary>
        public static readonly IMimeTypeInfo Document = new MimeTypeInfo("application/msword", ".doc");
        /// <summary>
        /// Gets Text type
        /// </summary>
        public static readonly IMimeTypeInfo Text = new MimeTypeInfo("text/plain", ".txt");
        /// <summary>
        /// Gets Xml type
        /// </summary>
        public static readonly IMimeTypeInfo Xml = new MimeTypeInfo("application/xml", ".xml");
        /// <summary>
        /// Gets Mime dictionary
        /// </summary>
        public static readonly IDictionary<string, IMimeTypeInfo> MimeMap = new Dictionary<string, IMimeTypeInfo>(StringComparer.OrdinalIgnoreCase)
            {
                { "IVBOR", Photo },      // PNG
                { "/9J/4", Photo },      // JPG
                { "AAAAF", Video },      // MP4
                { "JVBER", PdfDocument },// PDF
                { "E1XYD", RtfDocument },// rtf
                { "U1PKC", Text },       // txt
                { "PD94b", Xml }         // XML
            };

        #endregion
    }
}
