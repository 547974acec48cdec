using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SupportClasses.AllHandlers
{
    /// <summary>
    /// Helpers shared by the search handlers of the connectors.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// True when the handler is set up (EnableAlternateSearch) to search only as an alternate
        /// source and the message is not such an alternate search: the handler then answers with
        /// an alternate search response instead of searching.
        /// </summary>
        public static bool IsAlternateSearchEnabled(AlternateSearchType alternateSearchType, string parentHandler, string handlerFqdn)
        {
            if (alternateSearchType == AlternateSearchType.AlternateHandlerSearch)
            {
                return false;
            }
            using (var applicationSettings = new ApplicationSettings())
            {
                return applicationSettings.IsAlternateSearchEnabled(handlerFqdn);
            }
        }
    }
}
