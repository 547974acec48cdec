/*
 * Holds two message types: a task search by SearchDto and task id, and
 * FetchPendingTaskCountRequest.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region SearchTaskRequest
    [System.Serializable]
    public partial class SearchTaskRequest : Message
    {
        public SearchDto SearchDto { get; set; }
        public string TaskId { get; set; }

        public SearchTaskRequest()
        {
        }

        /// <summary>
        /// Sets both values, and a null TaskId passes through unchanged.
        /// </summary>
        public SearchTaskRequest(SearchDto searchDto, string taskId)
        {
            this.SearchDto = searchDto;
            this.TaskId = taskId;
        }
    }
    #endregion

    /// <summary>
    /// A separate serializable Message with no fields of its own, declared here next to the search
    /// request.
    /// </summary>
    [System.Serializable]
    public class FetchPendingTaskCountRequest : Message
    {
        public FetchPendingTaskCountRequest()
        {
        }
    }
}
