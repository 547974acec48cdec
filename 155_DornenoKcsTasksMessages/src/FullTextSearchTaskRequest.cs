/*
 * Task-specific name for FullTextSearchRequest; it adds no members of its own.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region FullTextSearchTaskRequest
    [System.Serializable]
    public class FullTextSearchTaskRequest : FullTextSearchRequest
    {
        public FullTextSearchTaskRequest()
        {
        }
    }
    #endregion
}
