namespace Dorneno.Integrations.ExternalData.Wcf
{
    /// <summary>
    /// Request for a search
    /// </summary>
    public class SearchRequest
    {
        /// <summary>
        /// User name
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Session id
        /// </summary>
        public string SessionId { get; set; }
    }
}
