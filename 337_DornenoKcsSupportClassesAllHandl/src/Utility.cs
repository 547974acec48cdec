using System;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SupportClasses.AllHandlers
{
    public static class Utility
    {
        /// <summary>
        /// A search addressed to this handler itself (not yet an alternate search) gets the
        /// alternate search when the EnableAlternateSearch application setting names the handler.
        /// </summary>
        public static bool IsAlternateSearchEnabled(AlternateSearchType alternateSearchType, string handler, string handlerFqdn)
        {
            if (alternateSearchType != AlternateSearchType.None || !string.Equals(handler, handlerFqdn, StringComparison.OrdinalIgnoreCase))
                return false;
            using (ApplicationSettings applicationSettings = new ApplicationSettings())
                return applicationSettings.IsAlternateSearchEnabled(handlerFqdn);
        }
    }
}
