/*
 * Carries a main SearchRelatedObject and a list of further ones for a related-task search. The two
 * properties are independent, and nothing here ties MainItem to the list.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region SearchRelatedTaskToNative
    /// <summary>
    /// Has no Serializable attribute.
    /// </summary>
    public class SearchRelatedTaskToNative : Message
    {
        public System.Collections.Generic.List<Dorneno.Kcs.Core.Dtos.SearchRelatedObject> SearchRelatedObjectList { get; set; }

        public SearchRelatedTaskToNative()
        {
        }

        public Dorneno.Kcs.Core.Dtos.SearchRelatedObject MainItem { get; set; }
    }
    #endregion
}
