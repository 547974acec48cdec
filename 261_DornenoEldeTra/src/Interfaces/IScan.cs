#region Usings

using System;

#endregion

namespace Dorneno.EldeTra.Interfaces
{
    /// <summary>
    /// <see cref="IScanInternal" />
    /// </summary>
    internal enum IScanDBFields
    {
        /// <summary>
        /// The unique blob key for this class
        /// </summary>
        SC_BLOB_KEY,

        /// <summary>
        /// Boolean indicating if this <see cref="IDbFileStorageScan" /> is deleted
        /// </summary>
        SC_DELETED,

        /// <summary>
        /// The referenced pdf representation key
        /// </summary>
        SC_PDF_REPRES_KEY
    }

    /// <summary>
    /// <see cref="IScanInternal" />, <see cref="IDbFileStorageDBinary" />
    /// </summary>
    internal enum IScanPageDBFields
    {
        /// <summary>
        /// The blob key of the <see cref="IDbFileStorageScan" /> this scanpage is linked to
        /// </summary>
        SP_SC_BLOB_KEY,

        /// <summary>
        /// The DBinary key of the <see cref="IDbFileStorageDBinary" /> this scanpage is linked to
        /// </summary>
        SP_DBIN_KEY,

        /// <summary>
        /// The number of this scanpage
        /// </summary>
        SP_PAGE_NUMBER
    }

    /// <summary>
    /// <see cref="IScanPageDBFields" />
    /// </summary>
    internal interface IScanPageInternal : IDbFileStorageScanPage, IFileStorageInternal
    {
        /// <summary>
        /// Set and immediately writes a new pagenumber
        /// </summary>
        /// <param name="iPageNumber">The new pagenumber</param>
        /// <returns>True if successful, otherwise False</returns>
        bool SetAndUpdatePageNumber(int iPageNumber);
    }
}
