namespace Dorneno.Integrations.ExternalData.Wcf
{
    /// <summary>
    /// Data class to carry the unique id search info
    /// </summary>
    public class UniqueIdSearch : SearchRequest
    {
        /// <summary>
        /// Unique id
        /// </summary>
        public string Id { get; set; }
    }
}
