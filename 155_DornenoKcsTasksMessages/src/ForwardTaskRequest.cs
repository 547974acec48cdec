/*
 * Carries the task to forward and the kind of forwarding.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region ForwardTaskRequest
    [System.Serializable]
    public partial class ForwardTaskRequest : Message
    {
        public TaskDto TaskDto { get; set; }

        public ForwardTaskRequest()
        {
        }

        /// <summary>
        /// The TaskDto constructor does not set this, so it keeps its default value unless
        /// assigned.
        /// </summary>
        public ForwardTaskType ForwardTaskType { get; set; }
        public ForwardTaskRequest(TaskDto taskDto)
        {
            this.TaskDto = taskDto;
        }
    }
    #endregion
}
