using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Links.Messages
{
    /// <summary>
    /// Asks for the links related to the main item among the given related objects.
    /// </summary>
    public class SearchRelatedLinkToNative : Core.Messages.Message
    {
        public SearchRelatedObject MainItem { get; set; }
        public List<SearchRelatedObject> SearchRelatedObjectList { get; set; }

        #region Init
        public SearchRelatedLinkToNative()
        {
        }

        #endregion
    }
}
