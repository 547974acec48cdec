namespace Dorneno.EldeTra.Interfaces
{
    /// <summary>
    /// Database fields of a file
    /// </summary>
    internal enum IDFileDBFields
    {
        /// <summary>
        /// The unique blob key for this file
        /// </summary>
        DF_BLOB_KEY,

        /// <summary>
        /// The user that locked this file
        /// </summary>
        DF_LOCKED_BY,

        /// <summary>
        /// The date this file was locked
        /// </summary>
        DF_LOCKED_DATE,

        /// <summary>
        /// The key of the current fileversion
        /// </summary>
        DF_CURRENT_FILEVERSION_KEY,

        /// <summary>
        /// The key of the checked out fileversion
        /// </summary>
        DF_CHECKEDOUT_FILEVERSION_KEY,

        /// <summary>
        /// Whenever this file is deleted
        /// </summary>
        DF_DELETED
    }
}
