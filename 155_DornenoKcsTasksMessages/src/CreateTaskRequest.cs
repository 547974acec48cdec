/*
 * Carries a new task plus options for creating it: one string of e-mail recipients and two flags,
 * one for agenda time and one for the caller id.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region CreateTaskRequest
    [System.Serializable]
    public partial class CreateTaskRequest : Message
    {
        public TaskDto TaskDto { get; set; }
        /// <summary>
        /// This is one string, not a list, so how several recipients are separated is left to the
        /// handler.
        /// </summary>
        public string SendEmailList { get; set; }
        public bool IsUseTimeForEmployeeAgenda { get; set; }
        public bool AssignCallerId { get; set; }

        public CreateTaskRequest()
        {
        }

        /// <summary>
        /// Sets all four properties, while the parameterless constructor leaves them null or false.
        /// </summary>
        public CreateTaskRequest(TaskDto taskDto,
                                 string sendEmailList,
                                 bool isUseTimeForEmployeeAgenda,
                                 bool assignCallerId)
        {
            this.TaskDto = taskDto;
            this.SendEmailList = sendEmailList;
            this.IsUseTimeForEmployeeAgenda = isUseTimeForEmployeeAgenda;
            this.AssignCallerId = assignCallerId;
        }
    }
    #endregion
}
