using VelviVia.Entities;

namespace Dorneno.Integrations.ExternalData.Wcf
{
    /// <summary>
    /// Interface processor for all type queryable entities
    /// </summary>
    public interface IRequestProcessor
    {
        /// <summary>
        /// Application settings
        /// </summary>
        ConnectSettings Settings { get; set; }

        /// <summary>
        /// Process request for structured search against specific Queryable Entity
        /// </summary>
        /// <param name="request">Request</param>
        /// <returns>Search Result</returns>
        SearchResult ProcessRequest(StructuredSearch request);

        /// <summary>
        /// Process request for unique ID search against specific Queryable Entity
        /// </summary>
        /// <param name="request">Request</param>
        /// <returns>Entity having same unique id</returns>
        Entity ProcessRequest(UniqueIdSearch request);

        /// <summary>
        /// Retrieve introduction text
        /// </summary>
        /// <param name="language">Language</param>
        /// <returns>Introduction text</returns>
        string GetIntroductionText(string language);

        /// <summary>
        /// Return searchable properties
        /// </summary>
        /// <returns>Searchable properties</returns>
        string GetSearchableProperties();
    }
}
