/*
 * Empty Message with no fields, and unlike most of these messages it has no Serializable
 * attribute.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region CachePendingTaskRequest
    public class CachePendingTaskRequest : Message
    {
        public CachePendingTaskRequest()
        { }
    }
    #endregion
}
