#region Usings

using System;

#endregion

namespace Dorneno.EldeTra.Interfaces
{
    /// <summary>
    /// <see cref="IFileVersionInternal" />
    /// </summary>
    internal enum IFileVersionDBFields
    {
        /// <summary>
        /// The primary unique key for this FileVersion
        /// </summary>
        FV_KEY,

        /// <summary>
        /// Major number of the version (deprecated)
        /// </summary>
        FV_MAJOR,

        /// <summary>
        /// Minor number of the version (deprecated)
        /// </summary>
        FV_MINOR,

        /// <summary>
        /// Version creator (deprecated)
        /// </summary>
        FV_VERSION_CREATOR,

        /// <summary>
        /// The last modified date for this FileVersion
        /// </summary>
        FV_LAST_MODIFIED_DATE,

        /// <summary>
        /// Whenever this FileVersion is deleted
        /// </summary>
        FV_VERSION_DELETED,

        /// <summary>
        /// The default <see cref="IDbFileStorageFileRepresentation" /> for this FileVersion
        /// </summary>
        FV_DEFAULT_FILEREPRESENTA_KEY,

        /// <summary>
        /// The <see cref="IDbFileStorageFile" /> referencing this FileVersion
        /// </summary>
        FV_DF_BLOB_KEY
    }

    /// <summary>
    /// <see cref="IFileVersionDBFields" />
    /// </summary>
    internal interface IFileVersionInternal : IDbFileStorageFileVersion, IFileStorageInternal
    {
        /// <summary>
        /// Update the LastModifiedDate of this FileVersion to the current DateTime
        /// </summary>
        /// <returns>True if succesful, otherwise False</returns>
        bool UpdateLastModified();

        /// <summary>
        /// Update the LastModifiedDate of this FileVersion to the given DateTime
        /// </summary>
        /// <param name="dateTime">The new DateTime of the modifcation</param>
        /// <returns>True if succesful, otherwise False</returns>
        bool UpdateLastModified(DateTime dateTime);
    }
}
