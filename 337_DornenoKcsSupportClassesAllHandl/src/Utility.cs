using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SupportClasses.AllHandlers
{
    /// <summary>
    /// Search helpers shared by the coordinators.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Takes the stop words out of each text criterion, as the coordinators of the other
        /// domains filter their free-text query.
        /// </summary>
        public static void FilterSearchDto(SearchDto searchDto)
        {
            if (searchDto == null || searchDto.StringCriteriaList == null)
            {
                return;
            }
            foreach (var criterion in searchDto.StringCriteriaList)
            {
                criterion.Value = StopWordsHelper.GetFilteredQuery(criterion.Value);
            }
        }
    
        /// <summary>
        /// True when a plain search (not itself an alternate one) for every handler or for this one
        /// should be answered with the alternate sources, as the application setting
        /// EnableAlternateSearch says for this handler.
        /// </summary>
        public static bool IsAlternateSearchEnabled(AlternateSearchType alternateSearchType, string handler, string objectSource)
        {
            if (alternateSearchType != AlternateSearchType.None
                || (!string.IsNullOrEmpty(handler) && !string.Equals(handler, objectSource, System.StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }
            using (var applicationSettings = new ApplicationSettings())
            {
                return applicationSettings.IsAlternateSearchEnabled(objectSource);
            }
        }
    }
}
