using Dorneno.Zgw.Common;

namespace Dorneno.Zgw.Common
{
    /// <summary>
    /// Contains access to a the mime type, file extension information.
    /// </summary>
    public interface IMimeTypeInfo
    {
        /// <summary>
        /// Gets the type of the MIME.
        /// </summary>
        /// <value>
        /// The type of the MIME.
        /// </value>
        string MimeType { get; set; }

        /// <summary>
        /// Gets the name of the file.
        /// </summary>
        /// <value>
        /// The name of the file.
        /// </value>
        string FileName { get; set; }

        /// <summary>
        /// Gets the extension
        /// </summary>
        /// <value>
        /// The extension.
        /// </value>
        string Extension { get; set; }
    }
}
