using System.Collections.Generic;
using Newtonsoft.Json;

namespace SydaFen.RestApi.Model
{
    /// <summary>
    /// Specialized ResultSet returned from FindPages endpoint
    /// </summary>
    /// <remarks>We need a custom type in order to parse te response, and return the response in the correct format</remarks>
    public class ODataResultSet<T> : BaseHateoasObject where T : class
    {

        /// <summary>
        /// Total count of Results found (not Results returned)
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Array of Results
        /// </summary>
        public IEnumerable<T> Content { get; set; }
    }
}
