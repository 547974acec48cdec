/*
 * Carries one task to handle as a whole TaskDto, whereas BulkHandleTaskRequest takes many task ids
 * with one answer.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region HandleTaskRequest
    [System.Serializable]
    public partial class HandleTaskRequest : Message
    {
        public TaskDto TaskDto { get; set; }

        public HandleTaskRequest()
        {
        }
        public HandleTaskRequest(TaskDto taskDto)
        {
            this.TaskDto = taskDto;
        }
    }
    #endregion
}
