/*
 * Names the tasks to remind about by id strings, not by whole TaskDto objects.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region SendTaskReminderRequest
    [System.Serializable]
    public partial class SendTaskReminderRequest : Message
    {
        public List<string> TaskDtoIds { get; set; }

        public SendTaskReminderRequest()
        {
        }

        /// <summary>
        /// Stores the list reference as given, so an empty or null list is not rejected here.
        /// </summary>
        public SendTaskReminderRequest(List<string> taskDtoIds)
        {
            this.TaskDtoIds = taskDtoIds;
        }
    }
    #endregion
}
