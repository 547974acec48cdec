namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// The report export data type enumeration
    /// </summary>
    public enum ReportExportDataType
    {
        /// <summary>
        /// Unknow type
        /// </summary>
        None = 0,

        /// <summary>
        /// String type
        /// </summary>
        String = 1,

        /// <summary>
        /// Memo type
        /// </summary>
        Memo = 2,

        /// <summary>
        /// Boolean type
        /// </summary>
        Boolean = 3,

        /// <summary>
        /// Integer type
        /// </summary>
        Integer = 4,

        /// <summary>
        /// Float type
        /// </summary>
        Float = 5,

        /// <summary>
        /// Date type
        /// </summary>
        Date = 6,

        /// <summary>
        /// DateTime type
        /// </summary>
        DateTime = 7
    }
}
