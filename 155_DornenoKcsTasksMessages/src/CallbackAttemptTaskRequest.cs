/*
 * Carries one task and a flag telling the handler whether the task needs rescheduling after a
 * callback attempt.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region CallbackAttemptTaskRequest
    [System.Serializable]
    public partial class CallbackAttemptTaskRequest : Message
    {
        public TaskDto TaskDto { get; set; }
        public bool IsRescheduleRequired { get; set; }

        public CallbackAttemptTaskRequest()
        {
        }

        /// <summary>
        /// Sets both values, while the parameterless constructor leaves TaskDto null and
        /// IsRescheduleRequired false.
        /// </summary>
        public CallbackAttemptTaskRequest(TaskDto taskDto, bool isRescheduleRequired)
        {
            this.TaskDto = taskDto;
            this.IsRescheduleRequired = isRescheduleRequired;
        }
    }
    #endregion
}
