#region Usings

using System;

#endregion

namespace Dorneno.EldeTra.Interfaces
{
    /// <summary>
    /// <see cref="IFileRepresentationInternal" />
    /// </summary>
    internal enum IFileRepresentationDBFields
    {
        /// <summary>
        /// The primary unique key for this FileRepresentation
        /// </summary>
        FR_KEY,

        /// <summary>
        /// CreationDate that is give on in-fileversion-save creation of a physical FileRepresentation
        /// </summary>
        FR_CREATION_DATE,

        /// <summary>
        /// File extension
        /// </summary>
        FR_EXTENSION,

        /// <summary>
        /// FileVersion references this FileRepresentation
        /// </summary>
        FR_FV_KEY,

        /// <summary>
        /// DBinary references this FileRepresentation
        /// </summary>
        FR_DBIN_KEY
    }

    /// <summary>
    /// <see cref="IFileRepresentationDBFields" />
    /// </summary>
    internal interface IFileRepresentationInternal : IDbFileStorageFileRepresentation, IFileStorageInternal
    {
        /// <summary>
        /// Sets the creationdate of this representation
        /// </summary>
        /// <param name="dtCreationDate">The new creationdate</param>
        /// <returns>True if succesful, otherwise False</returns>
        bool SetCreationDate(DateTime dtCreationDate);

        /// <summary>
        /// The related <see cref="IDbFileStorageFileVersion" />
        /// </summary>
        IFileVersionInternal FileVersionInternal { get; }
    }
}
