/*
 * Carries the task to lock or unlock; the message has no flag for the direction, so the direction
 * is not chosen here.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region LockUnlockTaskRequest
    [System.Serializable]
    public partial class LockUnlockTaskRequest : Message
    {
        public TaskDto TaskDto { get; set; }

        public LockUnlockTaskRequest()
        {
        }

        public LockUnlockTaskRequest(TaskDto taskDto)
        {
            this.TaskDto = taskDto;
        }
    }
    #endregion
}
