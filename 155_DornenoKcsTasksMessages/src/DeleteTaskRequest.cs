/*
 * Carries the task to delete as a whole TaskDto rather than only its id.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region DeleteTaskRequest
    [System.Serializable]
    public partial class DeleteTaskRequest : Message
    {
        public TaskDto TaskDto { get; set; }

        public DeleteTaskRequest()
        {
        }
        /// <summary>
        /// Stores the reference as given, including null.
        /// </summary>
        public DeleteTaskRequest(TaskDto taskDto)
        {
            this.TaskDto = taskDto;
        }
    }
    #endregion
}
