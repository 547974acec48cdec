using VelviVia.EDI.Interface;

namespace Dorneno.Integrations.ExternalData.Wcf
{
    /// <summary>
    /// Data class to carry the structured search info
    /// </summary>
    public class StructuredSearch : SearchRequest
    {
        /// <summary>
        /// Filters
        /// </summary>
        public Filter Filter { get; set; }
    }
}
