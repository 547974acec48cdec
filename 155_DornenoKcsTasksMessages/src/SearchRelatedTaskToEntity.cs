using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region SearchRelatedTaskToEntity
    /// <summary>
    /// The entity whose related tasks are searched; it has no Serializable attribute.
    /// </summary>
    public class SearchRelatedTaskToEntity : Message
    {
        public SearchRelatedTaskToEntity()
        {
        }

        public Dorneno.Kcs.Core.Dtos.SearchRelatedObject SearchRelatedObject { get; set; }
    }
    #endregion
}
