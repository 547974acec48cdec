/*
 * Returns the reminder runs found for the requested range.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.Messages
{
    [System.Serializable]
    public partial class GetTaskRemindersResponse : Message
    {
        public List<TaskReminderRunDto> TaskReminderRunList { get; set; }

        public GetTaskRemindersResponse()
        {
        }

        /// <summary>
        /// Stores the list as given, while the parameterless constructor leaves it null, which is
        /// not the same as an empty result.
        /// </summary>
        public GetTaskRemindersResponse(List<TaskReminderRunDto> taskReminderRunList)
        {
            TaskReminderRunList = taskReminderRunList;
        }
    }
}
