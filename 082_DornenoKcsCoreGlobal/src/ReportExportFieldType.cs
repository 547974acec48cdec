namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// The report export field type enumeration
    /// </summary>
    public enum ReportExportFieldType
    {
        /// <summary>
        /// Unknow type
        /// </summary>
        None = 0,

        /// <summary>
        /// Native field type
        /// </summary>
        Native = 1,

        /// <summary>
        /// Reference field type
        /// </summary>
        Reference = 2,

        /// <summary>
        /// List reference field type
        /// </summary>
        ListReference = 3
    }
}
