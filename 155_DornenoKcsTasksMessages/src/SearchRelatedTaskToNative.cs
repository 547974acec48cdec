using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region SearchRelatedTaskToNative
    /// <summary>
    /// Carries no data and has no Serializable attribute.
    /// </summary>
    public class SearchRelatedTaskToNative : Message
    {
        public SearchRelatedTaskToNative()
        {
        }
    }
    #endregion
}
