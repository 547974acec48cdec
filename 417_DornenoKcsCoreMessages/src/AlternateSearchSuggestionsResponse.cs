/*
 * Reply carrying a list of suggestion strings. The constructor does not create the list, so
 * Suggestions is null until set and readers must check before iterating.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class AlternateSearchSuggestionsResponse : Message
    {
        List<String> suggestions;
        public AlternateSearchSuggestionsResponse()
        {
        }

        public List<String> Suggestions
        {
            get { return suggestions; }
            set { suggestions = value; }
        }
    }
}
