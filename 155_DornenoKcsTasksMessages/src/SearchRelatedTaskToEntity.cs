using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region SearchRelatedTaskToEntity
    /// <summary>
    /// Carries no data and has no Serializable attribute.
    /// </summary>
    public class SearchRelatedTaskToEntity : Message
    {
        public SearchRelatedTaskToEntity()
        {
        }
    }
    #endregion
}
