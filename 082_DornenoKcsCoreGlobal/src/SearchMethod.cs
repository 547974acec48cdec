namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Enumeration of search method
    /// </summary>
    public enum SearchMethod
    {
        /// <summary>
        /// Url
        /// </summary>
        Url,
        /// <summary>
        /// Cache
        /// </summary>
        Cache,
    }
}
