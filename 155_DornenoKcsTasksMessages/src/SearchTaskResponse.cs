/*
 * Returns the found tasks together with a flag named AllowFullKcsMode.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region SearchTaskResponse
    [System.Serializable]
    public partial class SearchTaskResponse : Message
    {
        public List<TaskDto> TaskDtoList { get; set; }
        public bool AllowFullKcsMode { get; set; }

        public SearchTaskResponse()
        {
        }

        /// <summary>
        /// Stores the list reference and the flag, while the parameterless constructor leaves the
        /// list null and the flag false.
        /// </summary>
        public SearchTaskResponse(List<TaskDto> taskDtoList, bool allowFullKcsMode)
        {
            this.TaskDtoList = taskDtoList;
            this.AllowFullKcsMode = allowFullKcsMode;
        }
    }
    #endregion
}
