namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Enumeration of search method
    /// </summary>
    public enum SearchMethodType
    {

        /// <summary>
        /// prefetch
        /// </summary>
        Prefetch,
        /// <summary>
        /// fulltext
        /// </summary>
        FullText,
        /// <summary>
        /// structure
        /// </summary>
        Structure,
    }
}
