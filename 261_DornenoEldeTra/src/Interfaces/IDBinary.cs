#region Usings

using System.IO;

#endregion

namespace Dorneno.EldeTra.Interfaces
{
    /// <summary>
    /// <see cref="IDBinaryInternal" />
    /// </summary>
    internal enum IDBinaryDBFields
    {
        /// <summary>
        /// The physical Blob Key
        /// </summary>
        DBIN_KEY,

        /// <summary>
        /// The inline DBINSERT for DBServer
        /// </summary>
        DBIN_BIN,

        /// <summary>
        /// The filesize of the blob
        /// </summary>
        DBIN_FILESIZE,

        /// <summary>
        /// The hash (SHA256, for now)
        /// </summary>
        DBIN_HASH,

        /// <summary>
        /// The file format (extension)
        /// </summary>
        DBIN_FORMAT
    }

    /// <summary>
    /// <see cref="IDBinaryInternal" />
    /// </summary>
    internal enum IDBinaryType
    {
        /// <summary>
        /// No type is set for the blob
        /// </summary>
        None,

        /// <summary>
        /// The blob is a normal binary used for storing a file
        /// </summary>
        File,

        /// <summary>
        /// The blob is a special type of binary used by a scan (always tif)
        /// </summary>
        Scan
    }
}
