namespace Dorneno.Search.ElasticNest
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// This class implement all the required utilities.
    /// </summary>
    public class ElasticUtilities
    {
        #region Constants

        /// <summary>
        /// Literal T is quoted so it is emitted as-is; the pattern has no fractional seconds and no
        /// time zone.
        /// </summary>
        public const string DEFAULTDATEFORMAT = "yyyy-MM-dd'T'HH:mm:ss";

        /// <summary>
        /// Cluster setting key for the store throttle type.
        /// </summary>
        public const string CLUSTERTHROTTLESETTING = "indices.store.throttle.type";

        /// <summary>
        /// name for company field suggestions index
        /// </summary>
        public const string COMPANYSUGGESTIONS = "suggestions_company";

        /// <summary>
        /// name for subject1 index
        /// </summary>
        public const string SUBJECTSUGGESTIONS = "suggestions_subject1";

        /// <summary>
        /// name for spell checking index for Similar Search from company field.
        /// </summary>
        public const string COMPANYSIMILARSUGGESTIONS = "similarsuggestions_company";

        /// <summary>
        /// name for spell checking index for Similar Search from subject1 field.
        /// </summary>
        public const string SUBJECT1SIMILARSUGGESTIONS = "similarsuggestions_subject1";

        /// <summary>
        /// Suffix for the sub-field that holds text for phrase suggestions.
        /// </summary>
        public const string SUGGESTIONSFIELDSUFFIX = "phrase_suggestion";

        /// <summary>
        /// Suffix for the keyword sub-field, used where the exact untokenized value is needed.
        /// </summary>
        public const string KEYWORDFIELDSUFFIX = "keyword";

        #endregion
    }
}
