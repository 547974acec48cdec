/*
 * Carries, as a TaskDto, the task someone is looking at.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region LookingOnTaskRequest
    [System.Serializable]
    public partial class LookingOnTaskRequest : Message
    {
        public TaskDto TaskDto { get; set; }

        public LookingOnTaskRequest()
        {
        }

        /// <summary>
        /// Stores the reference as given, while the parameterless constructor leaves it null.
        /// </summary>
        public LookingOnTaskRequest(TaskDto taskDto)
        {
            this.TaskDto = taskDto;
        }
    }
    #endregion
}
