namespace SydaFen.RestApi.Model
{
    /// <summary>
    /// Query paramters
    /// </summary>
    public class ODataQueryParameters
    {
        /// <summary>
        /// The nullable properties stay null when the query string leaves them out, so a caller can
        /// tell an absent value from an explicit zero or false.
        /// </summary>
        public string OrderBy { get; set; }

        /// <summary>
        /// Maximum number of results to return.
        /// </summary>
        public int? Top { get; set; }

        /// <summary>
        /// Number of results to pass over before returning.
        /// </summary>
        public int? Skip { get; set; }

        public string Filter { get; set; }

        public bool? Count { get; set; }

        /// <summary>
        /// Left null when not supplied.
        /// </summary>
        public bool? IncludeAssignTasks { get; set; }

        public string Search { get; set; }

        /// <summary>
        /// Property in object to select and only return that value (GET combined with #Filter)
        /// </summary>
        public string Select { get; set; } = string.Empty;
    }
}
