using VelviVia.Entities;
using System.Collections.Generic;

namespace Dorneno.Integrations.ExternalData.Wcf
{
    /// <summary>
    /// Data class to carry the search result
    /// </summary>
    public class SearchResult
    {
        /// <summary>
        /// Connect entities
        /// </summary>
        public List<Entity> Entities { get; set; }

        /// <summary>
        /// Flag to indicate, if the data service can provide more records.
        /// </summary>
        public bool HasMoreRecords { get; set; }
    }
}
